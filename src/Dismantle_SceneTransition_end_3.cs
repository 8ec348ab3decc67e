/*
 * On its first Update, loads the scene at build index 7 in the default single mode, which replaces
 * the current scene.
 */
using System;

[Serializable]
public class Dismantle_SceneTransition_end_3 : UnityEngine.MonoBehaviour
{
	public Dismantle_SceneTransition_end_3 ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene(7);
	}
	
	public virtual void Main ()
	{
	}
	
}
