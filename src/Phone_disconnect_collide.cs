/*
 * Handles the phone task in the same way as the lost-and-found locker. Entering the trigger opens
 * the phone text, slows the player to 0.5 and freezes mouse look. The OK button also plays the
 * wire cut animation, updates the toolshed list flags and sets phone_done on
 * WorkController_Check_2. It gives back movement and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Phone_disconnect_collide : MonoBehaviour
{

	public Animator phone_text;
	public Animator toolshed_anim;
	public Animator phone_wire;
	/// <summary>
	/// Unlike the other triggers, Start does not look this up by tag, so it must be set in the
	/// Inspector before the player can enter.
	/// </summary>
	public GameObject MainChar;
	public GameObject OK_text;
	public GameObject workdone_check;

	void Start ()
	{
		Button btn = OK_text.GetComponent<Button>();
		btn.onClick.AddListener(OK_click);
	}
	
	void Update ()
	{
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			phone_text.SetBool("start", true);
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
			Cursor.visible = true;
		}
	}

	public void OK_click ()
	{
		phone_text.SetBool("select", true);
		toolshed_anim.SetBool("select_phone", false);
		toolshed_anim.SetBool("phone_done", true);
		toolshed_anim.SetBool("phone", true);
		// The wire animation is started in the same click that marks the task done, so the cut and
		// the checklist update always happen together.
		phone_wire.SetBool("cut", true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		workdone_check.GetComponent<WorkController_Check_2>().phone_done = true;
		Destroy (gameObject);
	}
}
