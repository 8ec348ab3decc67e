/*
 * Loads build index scene_num every frame; the walk transition scripts write this number.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class Walk_SceneTransition_end_Home_01 : MonoBehaviour
{
	public int scene_num;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		SceneManager.LoadScene(scene_num);
	}
}
