/*
 * Loads the scene at build index 0 as soon as this component starts, which replaces the current
 * scene.
 */
using System;

[Serializable]
public class End_credits_reload : UnityEngine.MonoBehaviour
{
	public End_credits_reload ()
	{
	}
	
	public virtual void Start ()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene(0);
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
