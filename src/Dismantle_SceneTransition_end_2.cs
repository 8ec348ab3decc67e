/*
 * On its first Update, loads the scene at build index 5 in the default single mode, which replaces
 * the current scene.
 */
using System;

[Serializable]
public class Dismantle_SceneTransition_end_2 : UnityEngine.MonoBehaviour
{
	public Dismantle_SceneTransition_end_2 ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene(5);
	}
	
	public virtual void Main ()
	{
	}
	
}
