/*
 * Handles OK on the first paving prompt. Start binds OK_pave to OK_Click. The click restores walk
 * speed 3 and sensitivity 2, hides the prompt, starts the first paving animation and fades the
 * rail. It then swaps the current collider for the next one.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class paving_text : MonoBehaviour {
	public GameObject MainChar;
	public Button OK_pave;
	public GameObject next_collide;
	public Animator paving_text_anim;
	public Animator paving_anim;
	public Animator rail_anim;
	public GameObject pave_collider;

	virtual public void Start () {
		MainChar = GameObject.FindWithTag("Player");
		OK_pave.onClick.AddListener(OK_Click);
	}

	// Update is called once per frame
	virtual public void Update () {
	}

	virtual public void OK_Click()
	{	
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;

		paving_text_anim.SetBool("fade", false);
		paving_anim.SetBool("pave_start", true);
		rail_anim.SetBool ("fade", true);
		// Turning off pave_collider and turning on next_collide chains to the next paving trigger,
		// so each step fires once, in order.
		pave_collider.SetActive (false);
		next_collide.SetActive (true);

		Cursor.visible = false;
	}
}
