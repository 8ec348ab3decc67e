/*
 * Shows the start-of-work prompt and the toolshed text group when the player enters this trigger.
 * It freezes movement and look and shows the cursor. Start binds start_btn to OK_click, which
 * hides the prompt, restores walk speed 3 and sensitivity 2, and hides the cursor.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class Start_work_d3 : MonoBehaviour {
	public GameObject MainChar;
	public GameObject start_text_group;
	public Animator start_text_anim;
	public Button start_btn;
	public GameObject toolshed_text_group;

	// Use this for initialization
	virtual public void Start() {
		MainChar = GameObject.FindWithTag("Player");
		start_btn.onClick.AddListener(OK_click);

	}

	// Update is called once per frame
	virtual public void Update() {}

	virtual public void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player"){
			
			// The group is activated before its animator flag is set, so the fade runs on an
			// active object.
			start_text_group.SetActive (true);
			start_text_anim.SetBool ("fade", true);
			toolshed_text_group.SetActive (true);

			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_WalkSpeed = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.YSensitivity = 0;

			Cursor.visible = true;

		}
	}

	virtual public void OK_click()
	{
		// Only the prompt fades out. The text groups activated on entry stay active.
		start_text_anim.SetBool ("fade", false);

		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;

		Cursor.visible = false;
	}
}
