/*
 * Freezes the player, fades in the roundabout switch prompt and shows the cursor when the player
 * enters this trigger.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class Roundabout_switch : MonoBehaviour {
	public GameObject MainChar;
	public Animator switch_anim;

	virtual public void Start() {
		MainChar = GameObject.FindWithTag("Player");
	}

	virtual public void Update() {}

	virtual public void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
				// Movement stays at zero until Roundabout_text.OK_Click sets walk speed 2 and
				// sensitivity 3.
				MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_WalkSpeed = 0;
				MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.XSensitivity = 0;
				MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.YSensitivity = 0;
			
				switch_anim.SetBool ("fade", true);

				Cursor.visible = true;
			
			}
	}
}
