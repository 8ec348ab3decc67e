using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Toolshed_text_d2 : MonoBehaviour
{
	
	public Animator toolshed_anim;
	public GameObject MainChar;
	public GameObject Dismantle_text;
	public GameObject LostandFound_text;
	public GameObject Phone_text;
	public GameObject OK_button;
	public GameObject LostandFound_group;
	public GameObject Phone_group;
	public GameObject Dismantle_group;
	public GameObject Boards_group;
	public GameObject lostandfound_collider;
	public GameObject phone_collider;
	public GameObject dismantle_collider;

	void Start ()
	{
		// Each button is read from its text object, so every one of those objects needs a Button
		// component or the AddListener call below fails.
		MainChar = GameObject.FindWithTag("Player");
		Button btn1 = Dismantle_text.GetComponent<Button>();
		Button btn2 = LostandFound_text.GetComponent<Button>();
		Button btn3 = Phone_text.GetComponent<Button>();
		Button btn4 = OK_button.GetComponent<Button>();
		btn1.onClick.AddListener(Click1);
		btn2.onClick.AddListener(Click2);
		btn3.onClick.AddListener(Click3);
		btn4.onClick.AddListener(OK_Click);
	}

	void Update ()
	{
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			Cursor.visible = true;
			// Nothing here disables this trigger, so entering it again reopens the list after any
			// button has closed it.
			toolshed_anim.SetBool("todo", true);
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
		}
	}

	public void Click1 ()
	{
		toolshed_anim.SetBool("todo", false);
		toolshed_anim.SetBool("select_dismantle", true);
		Cursor.visible = false;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		// The select_dismantle flag set above is cleared by place_boards_OK after the third board
		// is placed.
		Dismantle_group.SetActive(true);
		Boards_group.SetActive(true);
		dismantle_collider.SetActive(true);
	}

	public void Click2 ()
	{
		toolshed_anim.SetBool("todo", false);
		// LostandFound_Locker_Collide.OK_Click clears this flag again when that task is finished.
		toolshed_anim.SetBool("select_lostandfound", true);
		LostandFound_group.SetActive(true);
		lostandfound_collider.SetActive (true);
		Cursor.visible = false;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
	}	

	public void Click3 ()
	{
		toolshed_anim.SetBool("todo", false);
		// Phone_disconnect_collide.OK_click clears this flag again when the wire is cut.
		toolshed_anim.SetBool("select_phone", true);
		Phone_group.SetActive(true);
		phone_collider.SetActive(true);
		Cursor.visible = false;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
	}

	public void OK_Click ()
	{
		toolshed_anim.SetBool("todo", false);
		Cursor.visible = false;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
	}
}
