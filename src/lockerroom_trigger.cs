/*
 * Runs the locker room task. Entering the trigger fades in the locker prompt, freezes the player
 * and shows the cursor. Start binds clean_btn to OK_click. That handler hides the prompt, records
 * the locker task as done on the toolshed animator and on WorkController_Check_3, restores
 * movement, and destroys this object.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class lockerroom_trigger : MonoBehaviour {
	public GameObject MainChar;
	public Animator locker_anim;
	public Animator toolshed_anim;
	public Button clean_btn;
	public GameObject work_controller;

	virtual public void Start() {
		MainChar = GameObject.FindWithTag("Player");
		clean_btn.onClick.AddListener(OK_click);
	}

	virtual public void Update() {
	}

	virtual public void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			locker_anim.SetBool ("fade", true);

			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;

			Cursor.visible = true;
		}
	}
	virtual public void OK_click() {
		locker_anim.SetBool ("fade", false);
		// The same pattern appears in paving_text_4 and Trolley_BackUp_TurnOff: set "_done" and
		// the task flag, then clear "select_".
		toolshed_anim.SetBool ("locker_done", true);
		toolshed_anim.SetBool ("locker", true);
		toolshed_anim.SetBool ("select_locker", false);

		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;

		Cursor.visible = false;

		work_controller.GetComponent<WorkController_Check_3>().locker_done = true;

		// Destroying the object removes the trigger, so the task cannot be started again.
		Destroy (this.gameObject);
	}
}
