/*
 * Sets the lost and found door Animator's lowercase open bool true while a Player-tagged object
 * stays in the trigger, and false on exit.
 */
using System;

[Serializable]
public class LostandFound_Doors : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator LF_Door_anim;
	
	public LostandFound_Doors ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnTriggerStay (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
			LF_Door_anim.SetBool("open", true);
	}
	
	public virtual void OnTriggerExit (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
			LF_Door_anim.SetBool("open", false);
	}
	
	public virtual void Main ()
	{
	}
	
}
