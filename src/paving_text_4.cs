/*
 * Handles OK on the last paving prompt. It restores movement, hides the prompt, sets "pave_last"
 * and fades the rail. It then records the pave task as done on the toolshed animator and on
 * WorkController_Check_3.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class paving_text_4 : MonoBehaviour {
	public GameObject MainChar;
	public Button OK_pave;
	public Animator paving_text_anim;
	public Animator paving_anim;
	public Animator rail_anim;
	public Animator toolshed_anim;
	public GameObject pave_collider;
	public GameObject work_controller;

	virtual public void Start () {
		MainChar = GameObject.FindWithTag("Player");
		OK_pave.onClick.AddListener(OK_Click);
	}

	virtual public void Update () {
	}

	virtual public void OK_Click()
	{	
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;

		paving_text_anim.SetBool ("fade", false);
		paving_anim.SetBool("pave_last", true);
		rail_anim.SetBool ("fade", true);
		// This step has no next collider. Only the current one is turned off, which ends the
		// paving chain.
		pave_collider.SetActive (false);
		// Sets "pave" to true. paving_crossed_done clears it when that component starts.
		toolshed_anim.SetBool("pave_done", true);
		toolshed_anim.SetBool("pave", true);
		toolshed_anim.SetBool ("select_pave", false);

		work_controller.GetComponent<WorkController_Check_3>().pave_done = true;

		Cursor.visible = false;
	}
}
