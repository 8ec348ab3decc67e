/*
 * When the player reaches the old trolley, this trigger stops movement and look and shows the
 * cursor. It then fades in the drive prompt through "drive_fade".
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class OldTrolley_Drive_Trigger : MonoBehaviour {
	public GameObject MainChar;
	public Animator drive_text_anim;

	virtual public void Start() {
		MainChar = GameObject.FindWithTag("Player");
	}

	virtual public void Update() {
	}

	virtual public void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			// Walk speed 0 halts the player fully. Trolley_Drive_Click's OK_Click and OK_back
			// clear "drive_fade" and restore speed 3 and sensitivity 2.
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;

			Cursor.visible = true;

			drive_text_anim.SetBool ("drive_fade", true);
		}
	}
}
