using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class incline_text_part1_d3 : MonoBehaviour
{

	public GameObject MainChar;
	public Animator incline_text_anim;
	public GameObject incline_text_group;
	public Button dispose_btn;
	public Button cutphone_btn;
	public Button boards_btn;
	public GameObject taketrolley_collider;
	public GameObject extraMoney_collider;
	public GameObject hopetofind_collider;
	public GameObject silence_collider;
	public GameObject end_behavior;

	void Start ()
	{
		MainChar = GameObject.FindWithTag("Player");
		dispose_btn.onClick.AddListener(dispose_click);
		cutphone_btn.onClick.AddListener(cutphone_click);
		boards_btn.onClick.AddListener(boards_click);
		// Found by tag when Start runs, so an object tagged End_Behavior must already exist in the
		// scene, or each answer fails when it updates the score.
		end_behavior = GameObject.FindWithTag("End_Behavior");
	}

	void Update ()
	{
	
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			incline_text_group.SetActive(true);
			incline_text_anim.SetBool("start", true);
			// Walk speed and both sensitivities stay at 0 until an answer is clicked, so the
			// player cannot walk past the question.
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
			Cursor.visible = true;
		}
	}

	public void dispose_click()
	{
		incline_text_anim.SetBool("fade", true);
		incline_text_anim.SetBool("choice_1_1", true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		taketrolley_collider.SetActive(true);
		// Each answer turns off the silence collider, so incline_text_silence only fires if no
		// answer was given, and this trigger, so walking back through it asks nothing again.
		silence_collider.SetActive(false);
		gameObject.GetComponent<BoxCollider>().enabled = false;
		// The scores live on one shared object, so incline_text_part2_d3 adds to the same three
		// counters.
		end_behavior.GetComponent<End_Behavior_script>().romantic ++;
	}

	public void cutphone_click()
	{
		incline_text_anim.SetBool("fade", true);
		incline_text_anim.SetBool("choice_1_2", true);
		Cursor.visible = false;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		hopetofind_collider.SetActive(true);
		// As in dispose_click, the silence collider and this trigger are switched off.
		silence_collider.SetActive(false);
		gameObject.GetComponent<BoxCollider>().enabled = false;
		end_behavior.GetComponent<End_Behavior_script>().suspicious ++;
	}

	public void boards_click()
	{
		incline_text_anim.SetBool("fade", true);
		incline_text_anim.SetBool("choice_1_3", true);
		Cursor.visible = false;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		extraMoney_collider.SetActive(true);
		silence_collider.SetActive(false);
		gameObject.GetComponent<BoxCollider>().enabled = false;
		// Each answer raises exactly one counter by one, so this question adds one point in total.
		end_behavior.GetComponent<End_Behavior_script>().pragmatic ++;
	}
}
