/*
 * Handles the OK button of the roundabout switch prompt. Start binds switch_OK to OK_Click. The
 * click rotates the roundabout, hides the prompt, flips the switch and gives movement back. It
 * also opens the path to the trolley drive.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class Roundabout_text : MonoBehaviour {
	public GameObject MainChar;
	public Animator switch_text;
	public Animator roundabout;
	public Animator switch_anim;
	public GameObject switch_collider;
	public GameObject Drive_trigger;
	public GameObject Trolley_Drive;
	public Button switch_OK;

	virtual public void Start() {
		MainChar = GameObject.FindWithTag("Player");
		switch_OK.onClick.AddListener(OK_Click);
	}

	// Update is called once per frame
	virtual public void Update() {
	}

	virtual public void OK_Click()
	{	
		// Walk speed 2 and sensitivity 3 here differ from the 3 and 2 the other OK handlers
		// restore.
		roundabout.SetBool("rotate",true);
		switch_text.SetBool ("fade", false);
		switch_anim.SetBool ("switch", true);

		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 3;

		// The switch collider is removed so the prompt cannot fire again, and the drive trigger is
		// activated. Trolley_TurnOff_control does its work in Start, which Unity runs only while
		// that component is enabled, so turning it off here keeps its reparenting and reactivation
		// from running.
		Destroy (switch_collider);
		Drive_trigger.SetActive (true);
		Trolley_Drive.GetComponent<Trolley_TurnOff_control> ().enabled = false;

		Cursor.visible = false;
	}

}
