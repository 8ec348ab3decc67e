/*
 * Runs the day-two opening. Start shows the day text, wires two buttons and shows the cursor. The
 * first OK plays the intro's second part and fades the text. The second OK launches the trolley,
 * closes the doors' Entry state and arms the three door colliders.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Dismantle_text_start_2 : MonoBehaviour
{
	public Animator intro_anim;
	public Animator day_2_text;
	public Animator trolley_anim;
	public Animator doors_anim;
	
	public GameObject front_door;
	public GameObject middle_door;
	public GameObject back_door;
	
	public GameObject incline_text;
	public GameObject incline_start_group;
	
	public Button intro_OK;
	public Button trolley_start_OK;
	
	public virtual void Start()
	{
		day_2_text.SetBool("start", true);
		intro_OK.onClick.AddListener(OK_click);
		trolley_start_OK.onClick.AddListener(OK_start);
		Cursor.visible = true;
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OK_click()
	{
		intro_anim.SetBool("part_2", true);
		day_2_text.SetBool("fade", true);
		Cursor.visible = false;
	}
	
	public virtual void OK_start()
	{
		incline_text.SetActive(true);
		day_2_text.SetBool("part_2", false);
		intro_anim.SetBool("part_2", false);
		doors_anim.SetBool("Entry", false);
		trolley_anim.SetBool("go", true);
		// The door colliders are switched on only in this handler, so the doors can register hits
		// only after the trolley has been started.
		front_door.GetComponent<BoxCollider>().enabled = true;
		middle_door.GetComponent<BoxCollider>().enabled = true;
		back_door.GetComponent<BoxCollider>().enabled = true;
		Cursor.visible = false;
	}
}
