/*
 * When the Player enters, starts the carriage Animator's entry animation and clears the door
 * Animator's FrontOpen bool. Carriage_FrontDoor_Check uses the same bool name.
 */
using System;

[Serializable]
public class Incline_Animation_Trigger : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MainChar;
	public UnityEngine.GameObject carriage_obj;
	public UnityEngine.Animator carriage_anim;
	public UnityEngine.Animator door_anim;
	
	public Incline_Animation_Trigger ()
	{
	}
	
	public virtual void Start ()
	{
		MainChar = UnityEngine.GameObject.FindWithTag("Player");
	}
	
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Uses Enter, so both bools change once for each entry rather than on every physics step.
	/// </summary>
	public virtual void OnTriggerEnter (UnityEngine.Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			carriage_anim.SetBool("entry", true);
			door_anim.SetBool("FrontOpen", false);

		}

	}
	
	public virtual void Main ()
	{
	}
	
}
