/*
 * Opens the old trolley's back door on Player entry: it sets back_open and disables BackDoor's
 * first BoxCollider so it stops blocking. Exit reverses both.
 */
using System;

[Serializable]
public class OldTrolley_BackDoor_Check : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator OldTrolley_anim;
	public UnityEngine.GameObject BackDoor;
	
	public OldTrolley_BackDoor_Check ()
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
			OldTrolley_anim.SetBool("back_open", true);
			BackDoor.GetComponent<UnityEngine.BoxCollider>().enabled = false;
		}
	}
	
	public virtual void OnTriggerExit (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			OldTrolley_anim.SetBool("back_open", false);
			BackDoor.GetComponent<UnityEngine.BoxCollider>().enabled = true;
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
