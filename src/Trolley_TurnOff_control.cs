/*
 * When this component starts, it ends the forward trolley drive. It reparents the player to
 * target, turns trolley control off, and reactivates the door collider, the switch text and the
 * switch trigger.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class Trolley_TurnOff_control : MonoBehaviour {
	public GameObject MainChar;
	public GameObject Door_collider;
	public GameObject trolleyMove;
	public GameObject target;
	public GameObject Switch_text;
	public GameObject Switch_trigger;
	public Animator Trolley_Drive_anim;

	virtual public void Start () {
		MainChar = GameObject.FindWithTag("Player");
		// Moves the player off the trolley's transform, so the player no longer follows its
		// animation.
		MainChar.transform.SetParent (target.transform);
		Trolley_Drive_anim.SetBool ("control_on", false);
		Door_collider.SetActive (true);
		Switch_text.SetActive (true);
		Switch_trigger.SetActive (true);
	}
		
	// Update is called once per frame
	virtual public void Update () {}
}
