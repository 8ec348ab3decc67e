/*
 * Presents a three-way choice on the incline. Entering the trigger freezes the player and shows
 * the question. Each button fades the text into its own branch, restores movement, deactivates the
 * silence object, disables this trigger and adds one to a different score on the
 * End_Behavior_script found by tag. The three handlers differ only in the animator flag and the
 * score they raise, so a change to the shared restore steps must be made in all three.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Incline_text_trigger : MonoBehaviour
{
	public GameObject MainChar;
	public Animator incline_text_anim;
	public GameObject silence_collider;
	public Button click_01;
	public Button click_02;
	public Button click_03;
	public GameObject end_behavior;
	
	public virtual void Start()
	{
		MainChar = GameObject.FindWithTag("Player");
		click_01.onClick.AddListener(click1);
		click_02.onClick.AddListener(click2);
		click_03.onClick.AddListener(click3);
		// Looked up by tag at start, which replaces any object assigned in the inspector; every
		// click handler reads its End_Behavior_script component.
		end_behavior = GameObject.FindWithTag("End_Behavior");
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			incline_text_anim.SetBool("start", true);
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
			Cursor.visible = true;
		}
	}
	
	public virtual void click1()
	{
		incline_text_anim.SetBool("fade", true);
		incline_text_anim.SetBool("boarding", true);
		// Walk speed 3 and sensitivity 2 undo the zeros set on entry; they are the same values
		// other scripts use to give control back.
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		// Deactivating silence_collider stops its trigger from firing once an answer has been
		// picked.
		silence_collider.SetActive(false);
		// Disabling this trigger's own collider keeps the question from reopening if the player
		// walks back through it.
		gameObject.GetComponent<BoxCollider>().enabled = false;
		end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
	}
	
	public virtual void click2()
	{
		incline_text_anim.SetBool("fade", true);
		incline_text_anim.SetBool("burning", true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		silence_collider.SetActive(false);
		gameObject.GetComponent<BoxCollider>().enabled = false;
		end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
	}
	
	public virtual void click3()
	{
		incline_text_anim.SetBool("fade", true);
		incline_text_anim.SetBool("schedule", true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		silence_collider.SetActive(false);
		gameObject.GetComponent<BoxCollider>().enabled = false;
		end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
	}
}
