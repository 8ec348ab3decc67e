/*
 * Handles the lost-and-found task. Entering the trigger opens its text, slows the player to walk
 * speed 0.5, sets both mouse sensitivities to 0 and shows the cursor. The OK button gives back
 * walk speed 3 and sensitivity 2, hides the cursor and updates the toolshed list flags. It then
 * sets lost_and_found_done on the WorkController_Check_2 component of workdone_check and destroys
 * this object.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LostandFound_Locker_Collide : MonoBehaviour
{

	public Animator LF_anim;
	public Animator toolshed_anim;
	public GameObject MainChar;
	public GameObject OK_text;
	public GameObject workdone_check;
	
	void Start ()
	{
		MainChar = GameObject.FindWithTag("Player");
		Button btn = OK_text.GetComponent<Button>();
		btn.onClick.AddListener(OK_Click);
	}
	
	void Update ()
	{
	
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			LF_anim.SetBool("start", true);
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
			Cursor.visible = true;
		}
	}

	public void OK_Click ()
	{
		LF_anim.SetBool("choice", true);
		toolshed_anim.SetBool("select_lostandfound", false);
		toolshed_anim.SetBool("lostandfound", true);
		toolshed_anim.SetBool("lostandfound_done", true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		workdone_check.GetComponent<WorkController_Check_2>().lost_and_found_done = true;
		// Destroying the object also removes its trigger, so the prompt cannot open again.
		Destroy (gameObject);
	}
}
