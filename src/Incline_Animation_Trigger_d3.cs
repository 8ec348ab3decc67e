/*
 * When the Player enters, sets the carriage Animator's entry_2 bool and clears the door Animator's
 * FrontOpen bool. It differs from Incline_Animation_Trigger only in the bool it sets.
 */
using System;

[Serializable]
public class Incline_Animation_Trigger_d3 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MainChar;
	public UnityEngine.GameObject carriage_obj;
	public UnityEngine.Animator carriage_anim;
	public UnityEngine.Animator door_anim;
	
	public Incline_Animation_Trigger_d3 ()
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
	/// Fires once for each entry; nothing here resets entry_2.
	/// </summary>
	public virtual void OnTriggerEnter (UnityEngine.Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			carriage_anim.SetBool("entry_2", true);
			door_anim.SetBool("FrontOpen", false);
		}

	}
	
	public virtual void Main ()
	{
	}
	
}
