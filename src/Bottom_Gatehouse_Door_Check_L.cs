/*
 * Drives the left gatehouse door Animator's Open bool from trigger contact with objects tagged
 * Player. It is true while such an object stays inside and false once it leaves.
 */
using System;

[Serializable]
public class Bottom_Gatehouse_Door_Check_L : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator Door_L;
	
	public Bottom_Gatehouse_Door_Check_L ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Runs on each physics step while the overlap lasts, so Open is set again and again rather
	/// than once.
	/// </summary>
	public virtual void OnTriggerStay (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
			Door_L.SetBool("Open", true);
	}
	
	public virtual void OnTriggerExit (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
			Door_L.SetBool("Open", false);
	}
	
	public virtual void Main ()
	{
	}
	
}
