/*
 * Runs the toolshed job list. Entering the trigger slows the player, locks the view and shows the
 * list. Each of four buttons closes it, restoring walk speed 3 and sensitivity 2, hiding the
 * cursor and disabling the shed collider. Three buttons also pick a job: the gatehouse job
 * activates both gatehouse objects, the papers job activates both cabinets, and the sign job shows
 * the takedown text and enables ScheduleSign_Takedown. Update re-arms the shed collider whenever
 * the player is far away.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ToolShed_text : MonoBehaviour
{
	public Animator toolshedAnim;
	public GameObject MainChar;
	public GameObject GateHouse;
	public GameObject BurningPapers;
	public GameObject ScheduleSign;
	public GameObject OK_select;
	public GameObject ShedCollider;
	public GameObject Sign_TakeDownText;
	public GameObject Sign_TakeDownObj;
	public GameObject Gatehouse_L_Obj;
	public GameObject Gatehouse_R_Obj;
	public GameObject Cabinet_R_Obj;
	public GameObject Cabinet_L_Obj;
	public GameObject boardUp_ToolshedCheck;
	
	public virtual void Start()
	{
		MainChar = GameObject.FindWithTag("Player");
		var GateHouseBtn = GateHouse.GetComponent<Button>();
		var BurningPapersBtn = BurningPapers.GetComponent<Button>();
		var ScheduleSignBtn = ScheduleSign.GetComponent<Button>();
		var OK_selectBtn = OK_select.GetComponent<Button>();
		GateHouseBtn.onClick.AddListener(click1);
		BurningPapersBtn.onClick.AddListener(click2);
		ScheduleSignBtn.onClick.AddListener(click3);
		OK_selectBtn.onClick.AddListener(click4);
	}
	
	public virtual void Update()
	{
		// For example, at a distance of exactly 4 the collider is left as it is, while at 4.1 it
		// is re-enabled on every frame the player stays that far away.
		if (Vector3.Distance(MainChar.transform.position, this.transform.position) <= 4)
		{
		}
		else
		{
			ShedCollider.GetComponent<BoxCollider>().enabled = true;
		}
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			toolshedAnim.SetBool("todo", true);
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
			Cursor.visible = true;
		}
	}
	
	public virtual void click1()
	{
		toolshedAnim.SetBool("todo", false);
		toolshedAnim.SetBool("select_gatehouse", true);
		Gatehouse_L_Obj.SetActive(true);
		Gatehouse_R_Obj.SetActive(true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		// Disabling the shed collider right after a choice stops the list reopening while the
		// player is still inside it; Update restores it once the player walks off.
		ShedCollider.GetComponent<BoxCollider>().enabled = false;
	}
	
	public virtual void click2()
	{
		toolshedAnim.SetBool("todo", false);
		toolshedAnim.SetBool("select_papers", true);
		Cabinet_R_Obj.SetActive(true);
		Cabinet_L_Obj.SetActive(true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		ShedCollider.GetComponent<BoxCollider>().enabled = false;
		// The boarding checker needs both gatehouse flags true, so clearing the left one holds
		// back the gatehouse job until that flag is set again.
		boardUp_ToolshedCheck.GetComponent<ToolShed_Collide_multiTrigger>().Gatehouse_L_check = false;
	}
	
	public virtual void click3()
	{
		toolshedAnim.SetBool("todo", false);
		toolshedAnim.SetBool("select_sign", true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		ShedCollider.GetComponent<BoxCollider>().enabled = false;
		Sign_TakeDownText.SetActive(true);
		// If this component starts disabled, enabling it here is what lets its Start run and wire
		// its OK button.
		Sign_TakeDownObj.GetComponent<ScheduleSign_Takedown>().enabled = true;
		boardUp_ToolshedCheck.GetComponent<ToolShed_Collide_multiTrigger>().Gatehouse_L_check = false;
	}
	
	/// <summary>
	/// Closes the list without picking a job: no task object is activated and no checker flag
	/// changes.
	/// </summary>
	public virtual void click4()
	{
		toolshedAnim.SetBool("todo", false);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		ShedCollider.GetComponent<BoxCollider>().enabled = false;
	}
}
