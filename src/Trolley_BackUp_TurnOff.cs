/*
 * Finishes the trolley task as soon as this component starts. It turns off trolley control,
 * re-enables the door collider, and marks the trolley as done on the toolshed animator.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class Trolley_BackUp_TurnOff : MonoBehaviour {

	public GameObject MainChar;
	public GameObject Door_collider;
	public Animator Trolley_Drive_anim;
	public Animator Toolshed_anim;
	public GameObject work_controller;

	// Use this for initialization
	virtual public void Start () {
		MainChar = GameObject.FindWithTag("Player");

		Trolley_Drive_anim.SetBool ("control_on", false);
		Door_collider.SetActive (true);

		Toolshed_anim.SetBool("trolley_done", true);
		Toolshed_anim.SetBool("trolley", true);
		Toolshed_anim.SetBool ("select_trolley", false);

		// The same flag pattern as locker_done and pave_done records completion on the shared
		// WorkController_Check_3.
		work_controller.GetComponent<WorkController_Check_3>().trolley_done = true;
	}

	// Update is called once per frame
	virtual public void Update () {
		
	}
}
