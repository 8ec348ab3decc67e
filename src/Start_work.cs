/*
 * Starts the work day. When the player enters the trigger, it destroys the dismantle and incline
 * text groups and shows the start-work panel and its animation. It also stops movement and mouse
 * look completely and shows the cursor. The start_OK button closes the panel, activates the
 * toolshed text and gives back control at walk speed 2 and sensitivity 3.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Start_work : MonoBehaviour
{

	public GameObject MainChar;
	public GameObject start_work_group;
	public GameObject Dismantle_text_group;
	public GameObject Incline_text_group;
	public GameObject Toolshed_text;
	public Animator start_work_anim;
	public Button start_OK;

	void Start ()
	{
		MainChar = GameObject.FindWithTag("Player");
		start_OK.onClick.AddListener(OK_start);
	}
	
	void Update ()
	{
	}

	void OnTriggerEnter (Collider col)
	{

		if (col.gameObject.tag == "Player")
		{
			Cursor.visible = true;
			Destroy(Dismantle_text_group);
			Destroy(Incline_text_group);
			start_work_group.SetActive(true);
			start_work_anim.SetBool("start", true);
			// Walk speed 0 here, rather than the 0.5 used by the task prompts, holds the player
			// fully in place.
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
		}
	}

	public void OK_start ()
	{
		start_work_anim.SetBool("start", false);
		Toolshed_text.SetActive(true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 3;
		Cursor.visible = false;
	}

}
