using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class incline_text_part2_d3 : MonoBehaviour
{
	
	public GameObject MainChar;
	public Animator incline_text_anim;
	public Button choice_1;
	public Button choice_2;
	public Button choice_3;
	public GameObject silence_collider;
	public GameObject end_behavior;

	void Start ()
	{
		MainChar = GameObject.FindWithTag("Player");
		choice_1.onClick.AddListener(choice_1_click);
		choice_2.onClick.AddListener(choice_2_click);
		choice_3.onClick.AddListener(choice_3_click);
		// As in incline_text_part1_d3, an object tagged End_Behavior must be present when Start
		// runs.
		end_behavior = GameObject.FindWithTag("End_Behavior");
	}
	
	void Update ()
	{
	
	}
	
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			incline_text_anim.SetBool("part_2",true);
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
			Cursor.visible = true;
		}
	}
	
	public void choice_1_click()
	{
		incline_text_anim.SetBool("choice_2_1", true);
		// Clearing part_2 in the same call as setting the choice flag means the question and its
		// answer are never both requested at once.
		incline_text_anim.SetBool("part_2", false);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		// Disabling the silence collider keeps incline_text_silence from playing its no-comment
		// line after an answer. Disabling this BoxCollider stops the question from reopening.
		silence_collider.SetActive(false);
		gameObject.GetComponent<BoxCollider>().enabled = false;
		end_behavior.GetComponent<End_Behavior_script>().romantic ++;
	}
	
	public void choice_2_click()
	{
		incline_text_anim.SetBool("choice_2_2", true);
		incline_text_anim.SetBool("part_2", false);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		silence_collider.SetActive(false);
		gameObject.GetComponent<BoxCollider>().enabled = false;
		end_behavior.GetComponent<End_Behavior_script>().pragmatic ++;
	}
	
	public void choice_3_click()
	{
		incline_text_anim.SetBool("choice_2_3", true);
		incline_text_anim.SetBool("part_2", false);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		silence_collider.SetActive(false);
		gameObject.GetComponent<BoxCollider>().enabled = false;
		end_behavior.GetComponent<End_Behavior_script>().suspicious ++;
	}
}
