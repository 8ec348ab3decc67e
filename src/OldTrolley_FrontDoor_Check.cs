/*
 * Opens the old trolley's front door on Player entry: it sets front_open and disables FrontDoor's
 * first BoxCollider so it no longer blocks. Exit reverses both.
 */
using System;

[Serializable]
public class OldTrolley_FrontDoor_Check : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator OldTrolley_anim;
	public UnityEngine.GameObject FrontDoor;
	
	public OldTrolley_FrontDoor_Check ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Uses Enter and Exit rather than Stay, so each change happens once per crossing.
	/// </summary>
	public virtual void OnTriggerEnter (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			OldTrolley_anim.SetBool("front_open", true);
			FrontDoor.GetComponent<UnityEngine.BoxCollider>().enabled = false;
		}
	}
	
	public virtual void OnTriggerExit (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			OldTrolley_anim.SetBool("front_open", false);
			FrontDoor.GetComponent<UnityEngine.BoxCollider>().enabled = true;
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
