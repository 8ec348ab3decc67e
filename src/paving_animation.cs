/*
 * Starts a paving step when the player enters this trigger. It freezes movement and look,
 * activates the paving text group, fades in its prompt and shows the cursor. A paving_text
 * script's OK button then closes the prompt.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class paving_animation : MonoBehaviour {
	public GameObject MainChar;
	public GameObject paving_text_group;
	public Animator paving_text_anim;

	// Use this for initialization
	virtual public void Start() {
		MainChar = GameObject.FindWithTag("Player");
	}

	// Update is called once per frame
	virtual public void Update() {
	}

	virtual public void OnTriggerEnter(Collider col) 
	{
		if(col.gameObject.tag == "Player")
		{
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;

			// The group is activated before the "fade" flag is set, so the animator runs on an
			// active object.
			paving_text_group.SetActive(true);
			paving_text_anim.SetBool("fade", true);

			Cursor.visible = true;
		}
	}
}
