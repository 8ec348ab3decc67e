/*
 * Loads the scene at build index 1 as soon as this component starts.
 */
using System;

[Serializable]
public class PlayStrat_trigger : UnityEngine.MonoBehaviour
{
	public PlayStrat_trigger ()
	{
	}
	
	public virtual void Start ()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene(1);
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
