/*
 * Marks its GameObject to survive scene loads. This is done in Awake, so it happens before any
 * Start runs.
 */
using System;

[Serializable]
public class FMOD_DontDestroy : UnityEngine.MonoBehaviour
{
	public FMOD_DontDestroy ()
	{
	}
	
	public virtual void Awake ()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
