/*
 * On its first Update, loads the scene at build index 3 in the default single mode, which replaces
 * the current scene.
 */
using System;

[Serializable]
public class Dismantle_SceneTransition_end : UnityEngine.MonoBehaviour
{
	public Dismantle_SceneTransition_end ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene(3);
	}
	
	public virtual void Main ()
	{
	}
	
}
