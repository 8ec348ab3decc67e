/*
 * When a Player-tagged collider enters this trigger, it activates the dialog object, shows the
 * overlay image and the cursor, slows walking to 0.5 and freezes the view, and starts the dialog
 * animator. The trigger object is destroyed two seconds later. The Tree_*_Click choice handlers
 * set walk speed and look sensitivity back up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using System.Xml.Serialization;
using UnityStandardAssets.Characters.FirstPerson;


[System.Serializable]
public class Dialog_Start2 : MonoBehaviour {

	public GameObject MainChar;
	public Image overlay;
	public Animator DialogTree; //dialog
	public GameObject DialogTreeObj; //for de/activation
    public Dialog_Start2 () {}
	public virtual void Start(){
		MainChar = GameObject.FindWithTag("Player"); //find main character
	}
	public virtual void Update(){

	}

	/// <summary>
	/// Unity runs an IEnumerator trigger handler as a coroutine, so this method can wait two
	/// seconds before it destroys the trigger.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider col) {
		if (col.gameObject.tag =="Player"){
                DialogTreeObj.SetActive(true);
			overlay.GetComponent<Image>().enabled = true;
			MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 0.5f;
            MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 0;
            MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 0;
            Cursor.visible = true;
			DialogTree.SetBool("start", true);
			yield return new WaitForSeconds(2);
			Destroy(gameObject);

		}
	}

    public virtual void Main () {}
}
