/*
 * Start resets scene_num to 0, so Update loads build index 0 unless something changes it later.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class Walk_SceneTransition_end_Home_02 : MonoBehaviour
{
	public int scene_num;

	public virtual void Start()
	{
		scene_num = 0;
	}

	public virtual void Update()
	{
		SceneManager.LoadScene(scene_num);
	}
}
