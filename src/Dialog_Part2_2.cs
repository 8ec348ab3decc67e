/*
 * Works like Dialog_Part2, but on the third-stage animators. A Player entering the trigger gets
 * the overlay, walk speed 0.5, zero look sensitivity and a visible cursor. "part2" is set on the
 * DialogTree_3 animator paired with the active StartTree, and the trigger object is destroyed
 * after two seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class Dialog_Part2_2 : MonoBehaviour {

	public GameObject MainChar;
	public Image overlay;
	public GameObject StartTree_1;
	public GameObject StartTree_2;
	public GameObject StartTree_3;
	public Animator DialogTree_3_1;
	public Animator DialogTree_3_2;
	public Animator DialogTree_3_3;

	// Use this for initialization
	virtual public void Start () {
		MainChar = GameObject.FindWithTag("Player");
	}

	// Update is called once per frame
	virtual public void Update () {
		
	}

	virtual public IEnumerator OnTriggerEnter(Collider col) 
	{
		if(col.gameObject.tag == "Player")
		{
			overlay.GetComponent<Image> ().enabled = true;

			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.YSensitivity = 0;

			Cursor.visible = true;

			// The checks run in order 1, 2, 3 and stop at the first active tree. With no StartTree
			// active, the player is still frozen and the object still destroyed.
			if (StartTree_1.activeInHierarchy)
				DialogTree_3_1.SetBool ("part2", true);
			else if (StartTree_2.activeInHierarchy)
				DialogTree_3_2.SetBool ("part2", true);
			else if (StartTree_3.activeInHierarchy)
				DialogTree_3_3.SetBool ("part2", true);
			
			// Only the Destroy waits. The freeze and the animator flag above have already been
			// applied in the same frame as the trigger entry.
			yield return new WaitForSeconds(2);
			Destroy (this.gameObject);
		}
	}
}
