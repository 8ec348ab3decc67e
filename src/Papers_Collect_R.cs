/*
 * Handles picking up the right-hand papers. Entering the trigger shows the papers text, slows the
 * player to a crawl, locks the view and shows the cursor. The OK button restores control, marks
 * the right papers as collected on the side yard gate checker and disables the pickup collider so
 * the text cannot reopen.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Papers_Collect_R : MonoBehaviour
{
	public GameObject MainChar;
	public GameObject Papers_R_Text_Group;
	public Animator Papers_R_anim;
	public GameObject OK_Papers_R;
	public GameObject SideYard_check;
	public GameObject Papers_R_Collider;
	
	public virtual void Start()
	{
		MainChar = GameObject.FindWithTag("Player");
		var OK_P_Btn = OK_Papers_R.GetComponent<Button>();
		OK_P_Btn.onClick.AddListener(OK_Click);
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			Papers_R_Text_Group.SetActive(true);
			Papers_R_anim.SetBool("start", true);
			// A walk speed of 0.5 rather than zero still lets the player creep while the text is
			// up; look is locked completely.
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
			Cursor.visible = true;
		}
	}	
	
	public virtual void OK_Click()
	{
		Papers_R_anim.SetBool("start", false);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		// SideYard_Gate_multiTrigger opens the gate only once this flag and the left flag are both
		// true.
		SideYard_check.GetComponent<SideYard_Gate_multiTrigger>().Papers_R_get = true;
		Papers_R_Collider.GetComponent<BoxCollider>().enabled = false;
	}
}
