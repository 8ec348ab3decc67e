/*
 * Lets the player take down the schedule sign. Entering the trigger slows the player and shows the
 * sign text. OK plays the takedown, marks the sign task done on the toolshed animator and on
 * WorkController_Check, reactivates the toolshed collider and gives control back.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ScheduleSign_Takedown : MonoBehaviour
{
	public Animator SignText_Anim;
	public Animator SignTakedown_anim;
	public Animator ToolShed_anim;
	public GameObject MainChar;
	public GameObject OKbtn_1;
	public GameObject ToolShed_collider;
	public GameObject work_controller;
	
	public virtual void Start()
	{
		MainChar = GameObject.FindWithTag("Player");
		var OKbtn1 = OKbtn_1.GetComponent<Button>();
		OKbtn1.onClick.AddListener(OKClick);
	}

	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			SignText_Anim.SetBool("start", true);
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
			Cursor.visible = true;
		}
	}
	
	public virtual void OKClick()
	{
		SignText_Anim.SetBool("start", false);
		SignTakedown_anim.SetBool("down", true);
		ToolShed_anim.SetBool("sign", true);
		// Moves the toolshed animator's sign entry from the selected state to the done state.
		ToolShed_anim.SetBool("select_sign", false);
		ToolShed_anim.SetBool("sign_done", true);
		ToolShed_collider.SetActive(true);
		Cursor.visible = false;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		work_controller.GetComponent<WorkController_Check>().sign_done = true;
		// Destroy(this) removes only this component and leaves the sign object in place, so the
		// prompt cannot reopen while the takedown animation plays.
		Destroy(this);
	}
}
