/*
 * Loads build index 2 from Update on every frame this component is active.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class Walk_SceneTransition_end : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		SceneManager.LoadScene(2);
	}
}
