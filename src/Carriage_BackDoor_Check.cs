/*
 * Drives the carriage back door Animator's BackOpen bool from trigger contact with objects tagged
 * Player. It is true while one overlaps the trigger and false once it leaves.
 */
using System;

[Serializable]
public class Carriage_BackDoor_Check : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator CarraigeBackDoor;
	
	public Carriage_BackDoor_Check ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Repeats on each physics step during the overlap, so the flag stays true even if other code
	/// clears it.
	/// </summary>
	public virtual void OnTriggerStay (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
			CarraigeBackDoor.SetBool("BackOpen", true);
	}
	
	public virtual void OnTriggerExit (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
			CarraigeBackDoor.SetBool("BackOpen", false);
	}
	
	public virtual void Main ()
	{
	}
	
}
