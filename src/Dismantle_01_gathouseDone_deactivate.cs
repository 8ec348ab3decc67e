/*
 * Holds the toolshed Animator's gatehouse_done bool at false. It clears the bool in Start and
 * again every frame while enabled, so a true set elsewhere lasts at most one frame.
 */
using System;

[Serializable]
public class Dismantle_01_gathouseDone_deactivate : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator toolshed_anim;
	
	public Dismantle_01_gathouseDone_deactivate ()
	{
	}
	
	public virtual void Start ()
	{
		toolshed_anim.SetBool("gatehouse_done", false);
	}
	
	public virtual void Update ()
	{
		toolshed_anim.SetBool("gatehouse_done", false);
	}
	
	public virtual void Main ()
	{
	}
	
}
