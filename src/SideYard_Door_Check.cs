/*
 * Sets the side yard door Animator's Open bool true while a Player-tagged object stays in the
 * trigger, and false when it leaves.
 */
using System;

[Serializable]
public class SideYard_Door_Check : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator SideYardDoor;
	
	public SideYard_Door_Check ()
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
			SideYardDoor.SetBool("Open", true);
	}
	
	public virtual void OnTriggerExit (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
			SideYardDoor.SetBool("Open", false);
	}
	
	public virtual void Main ()
	{
	}
	
}
