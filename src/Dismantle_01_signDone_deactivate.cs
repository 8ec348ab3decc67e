/*
 * Clears the toolshed Animator's sign_done bool once, in Start. Later changes by other code are
 * left alone.
 */
using System;

[Serializable]
public class Dismantle_01_signDone_deactivate : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator toolshed_anim;
	
	public Dismantle_01_signDone_deactivate ()
	{
	}
	
	public virtual void Start ()
	{
		toolshed_anim.SetBool("sign_done", false);
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
