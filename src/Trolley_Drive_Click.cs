/*
 * Handles the two trolley drive buttons. Start binds OK_drive to OK_Click and OK_backUp to
 * OK_back. Both hide the drive prompt set by OldTrolley_Drive_Trigger, turn trolley control on,
 * close the front, restore walk speed 3 and sensitivity 2, and hide the cursor. They then parent
 * the player to a moving object and lock the door. The only differences are the animator flag and
 * the parent.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class Trolley_Drive_Click : MonoBehaviour {
	public GameObject MainChar;
	public GameObject TrolleyMove;
	public GameObject Backup_aim;
	public GameObject Drive_collider;
	public GameObject Door_trigger;
	public GameObject Door_collider;
	public Button OK_drive;
	public Button OK_backUp;
	public Animator Trolley_move_anim;
	public Animator drive_text_anim;
	public Animator Trolley_anim;

	virtual public void Start() {
		MainChar = GameObject.FindWithTag("Player");
		OK_drive.onClick.AddListener(OK_Click);
		OK_backUp.onClick.AddListener(OK_back);
	}

	virtual public void Update() {}

	virtual public void OK_Click()
	{
		Trolley_move_anim.SetBool ("move", true);
		drive_text_anim.SetBool ("drive_fade", false);
		Trolley_anim.SetBool ("control_on", true);
		Trolley_anim.SetBool ("front_open", false);

		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;

		Cursor.visible = false;

		// Parenting the player to TrolleyMove makes the player move with the animated trolley.
		// Trolley_TurnOff_control later reparents the player to its target.
		MainChar.transform.SetParent (TrolleyMove.transform);
		// Disabling the drive collider and door trigger keeps OldTrolley_Drive_Trigger and the
		// door prompt from firing again during the ride.
		Drive_collider.SetActive (false);
		Door_trigger.SetActive (false);
		// Only the BoxCollider is enabled here, leaving the object's active state unchanged.
		Door_collider.GetComponent<BoxCollider> ().enabled = true;
	}

	virtual public void OK_back()
	{
		// Sets "backUp" instead of "move", so the trolley animator plays the reverse route.
		Trolley_move_anim.SetBool ("backUp", true);
		drive_text_anim.SetBool ("drive_fade", false);
		Trolley_anim.SetBool ("control_on", true);
		Trolley_anim.SetBool ("front_open", false);

		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;

		Cursor.visible = false;

		// When backing up, the player rides on Backup_aim instead of TrolleyMove.
		MainChar.transform.SetParent (Backup_aim.transform);
		Drive_collider.SetActive (false);
		Door_trigger.SetActive (false);
		Door_collider.GetComponent<BoxCollider> ().enabled = true;
	}
}
