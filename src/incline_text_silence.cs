/*
 * Handles an incline question left unanswered: entering this trigger sets noComment on the incline
 * animator and restores walk speed 3 and sensitivity 2 with the cursor hidden.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class incline_text_silence : MonoBehaviour
{

	public GameObject MainChar;
	public Animator incline_text_anim;

	void Start ()
	{
		MainChar = GameObject.FindWithTag("Player");
	}
	
	void Update ()
	{
	
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			// Nothing here disables this trigger, so it fires on each entry.
			incline_text_anim.SetBool("noComment", true);
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
			Cursor.visible = false;
		}
	}

}
