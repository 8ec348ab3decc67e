/*
 * Drives the carriage front door Animator's FrontOpen bool from trigger contact with objects
 * tagged Player. It is true during the overlap and false on exit.
 */
using System;

[Serializable]
public class Carriage_FrontDoor_Check : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator CarraigeFrontDoor;
	
	public Carriage_FrontDoor_Check ()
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
			CarraigeFrontDoor.SetBool("FrontOpen", true);
	}
	
	public virtual void OnTriggerExit (UnityEngine.Collider col)
	{
		// The incline trigger scripts also clear a FrontOpen bool on their door Animator when the
		// carriage starts moving.
		if (col.gameObject.tag == "Player")
			CarraigeFrontDoor.SetBool("FrontOpen", false);
	}
	
	public virtual void Main ()
	{
	}
	
}
