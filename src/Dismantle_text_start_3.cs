/*
 * Runs the opening text of this stage. Start shows the day text, enables the fence collider, wires
 * the intro and trolley buttons, and shows the cursor. The intro button calls OK_click, which
 * moves the intro animation to its second part and fades the day text. The trolley button calls
 * OK_start, which shows the incline text, starts the trolley animation, enables all three door
 * colliders and hides the cursor.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Dismantle_text_start_3 : MonoBehaviour
{

	public GameObject MainChar;
	public GameObject fence_collider;
	public Animator intro_anim;
	public Animator day_3_text;
	public Animator doors_anim;
	public Animator trolley_anim;
	public GameObject front_door;
	public GameObject middle_door;
	public GameObject back_door;
	public GameObject incline_text;
	public GameObject incline_start_group;
	public Button intro_btn;
	public Button trolley_ok_btn;

	void Start ()
	{
		// Looked up by tag in Start, so any Inspector value is replaced.
		MainChar = GameObject.FindWithTag("Player");
		fence_collider.GetComponent<BoxCollider>().enabled = true;
		day_3_text.SetBool("start", true);
		intro_btn.onClick.AddListener(OK_click);
		trolley_ok_btn.onClick.AddListener(OK_start);	
		Cursor.visible = true;
	}

	void Update ()
	{
	
	}

	public void OK_click ()
	{
		intro_anim.SetBool("pt2", true);
		day_3_text.SetBool("fade", true);
		Cursor.visible = false;
	}

	public void OK_start ()
	{
		incline_text.SetActive(true);
		intro_anim.SetBool("pt2", false);
		day_3_text.SetBool("part_2", false);
		doors_anim.SetBool("Entry",false);
		trolley_anim.SetBool("go", true);
		front_door.GetComponent<BoxCollider>().enabled = true;
		middle_door.GetComponent<BoxCollider>().enabled = true;
		back_door.GetComponent<BoxCollider>().enabled = true;
		Cursor.visible = false;
	}


}
