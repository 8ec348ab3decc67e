/*
 * Sets the gate Animator's Open bool true while an object tagged Player stays in the trigger, and
 * false when it leaves.
 */
using System;

[Serializable]
public class GateEntrance_Check : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator GateAnim;
	
	public GateEntrance_Check ()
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
			GateAnim.SetBool("Open", true);
	}
	
	public virtual void OnTriggerExit (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
			GateAnim.SetBool("Open", false);
	}
	
	public virtual void Main ()
	{
	}
	
}
