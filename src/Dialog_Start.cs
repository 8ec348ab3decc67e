/*
 * Starts a dialog when the player enters this trigger. It shows the overlay, slows walking to 0.5,
 * sets look sensitivity to 0 and shows the cursor, then sets "start" on DialogTree. Two seconds
 * later the coroutine destroys the trigger object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;


[Serializable]
public class Dialog_Start : MonoBehaviour {
	public GameObject MainChar;
	public Image overlay;
	public Animator DialogTree;

	// Use this for initialization
	virtual public void Start () {
		MainChar = GameObject.FindWithTag("Player");
	}

	// Update is called once per frame
	virtual public void Update () {}

	virtual public IEnumerator OnTriggerEnter(Collider col) 
	{
		if(col.gameObject.tag == "Player")
		{
			overlay.GetComponent<Image> ().enabled = true;

			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.YSensitivity = 0;

			Cursor.visible = true;

			// Unlike the Part2 triggers, this has one fixed animator and no StartTree choice.
			DialogTree.SetBool ("start", true);
			yield return new WaitForSeconds(2);
			Destroy (this.gameObject);
		}
	}
}
