/*
 * Clears the toolshed Animator's papers_done bool once, when this component starts. Unlike the
 * gatehouse variant, it does not clear it again each frame.
 */
using System;

[Serializable]
public class Dismantle_01_papersDone_deactivate : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator toolshed_anim;
	
	public Dismantle_01_papersDone_deactivate ()
	{
	}
	
	public virtual void Start ()
	{
		toolshed_anim.SetBool("papers_done", false);
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
