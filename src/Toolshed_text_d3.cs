using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class Toolshed_text_d3 : MonoBehaviour {
	public Animator toolShed_anim;
	public GameObject MainChar;
	public Button pave_btn;
	public Button trolley_btn;
	public Button locker_btn;
	public Button OK_btn;
	public GameObject pave_group;
	public GameObject trolley_group;
	public GameObject locker_group;
	public GameObject trolley_door_trigger;
	public GameObject pave_trigger;
	public GameObject locker_trigger;

	/// <summary>
	/// Start binds all four buttons. Each handler can run any number of times, since none of them
	/// removes its listener.
	/// </summary>
	virtual public void Start() {
		MainChar = GameObject.FindWithTag("Player");
		pave_btn.onClick.AddListener(pave_click);
		trolley_btn.onClick.AddListener(trolley_click);
		locker_btn.onClick.AddListener(locker_click);
		OK_btn.onClick.AddListener (OK_click);
	}

	virtual public void Update() {}

	virtual public void OnTriggerEnter(Collider col)
	{
	if (col.gameObject.tag == "Player") {
			// The menu reappears on every entry, since nothing here removes the trigger.
			toolShed_anim.SetBool ("todo", true);

			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.YSensitivity = 0;

			Cursor.visible = true;
		}
	}

	/// <summary>
	/// The pave task activates pave_group and pave_trigger. paving_animation, on that trigger,
	/// shows the first paving prompt.
	/// </summary>
	virtual public void pave_click()
	{
		toolShed_anim.SetBool ("todo", false);
		toolShed_anim.SetBool("select_pave",true);
		pave_group.SetActive (true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.YSensitivity = 2;

		// The trigger is activated after the controls are restored, in the same call, so the
		// player can walk to it at once.
		pave_trigger.SetActive (true);

		Cursor.visible = false;
	}
	/// <summary>
	/// The trolley task activates trolley_door_trigger. That leads on to the drive prompt and
	/// Trolley_Drive_Click.
	/// </summary>
	virtual public void trolley_click()
	{
		toolShed_anim.SetBool ("todo", false);
		toolShed_anim.SetBool ("select_trolley", true);
		trolley_group.SetActive (true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.YSensitivity = 2;
	
		trolley_door_trigger.SetActive (true);

		Cursor.visible = false;
	}
	/// <summary>
	/// The locker task activates locker_trigger, which lockerroom_trigger handles.
	/// </summary>
	virtual public void locker_click()
	{
		toolShed_anim.SetBool ("todo", false);
		toolShed_anim.SetBool ("select_locker", true);
		locker_group.SetActive (true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.YSensitivity = 2;
	
		locker_trigger.SetActive (true);

		Cursor.visible = false;
	}
	/// <summary>
	/// Closes the menu without choosing a task. No group or trigger is activated, so entering again
	/// is the only way back to the choices.
	/// </summary>
	virtual public void OK_click()
	{
		toolShed_anim.SetBool("todo", false);

		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ().m_MouseLook.YSensitivity = 2;

		Cursor.visible = false;
	}
}
