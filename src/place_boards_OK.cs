/*
 * Handles the OK click after each board placement. Each click closes the place prompt, restores
 * speed 3 and sensitivity 2, disables the text trigger and the OK button, and adds one to
 * dismantle_count. The count then picks the next step. After the first and second placements, it
 * shows the next pile stage and activates the next dismantle trigger and collider. After the
 * third, it marks dismantling done on the toolshed animator and on WorkController_Check_2.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class place_boards_OK : MonoBehaviour
{

	public GameObject OK_place;
	public Animator place_text_anim;
	public Animator boards_pile;
	public Animator dismantle_text;
	public GameObject MainChar;
	public GameObject text_trigger;
	public GameObject dismantle_trigger_2;
	public GameObject dismantle_collider_2;
	public GameObject dismantle_trigger_3;
	public GameObject dismantle_collider_3;
	public GameObject workdone_check;
	public Animator toolshed_text;
	/// <summary>
	/// A fourth or later click matches no branch, so it only closes the prompt and gives back
	/// movement.
	/// </summary>
	public int dismantle_count = 0;

	void Start ()
	{
		Button btn = OK_place.GetComponent<Button>();
		btn.onClick.AddListener(OK_Click);
		MainChar = GameObject.FindWithTag("Player");
	}

	void Update ()
	{

	}

	public void OK_Click ()
	{
		dismantle_count ++;
		place_text_anim.SetBool("place", false);
		dismantle_text.SetBool("fade", false);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		text_trigger.GetComponent<BoxCollider>().enabled = false;
		OK_place.GetComponent<Button>().enabled = false;

		if (dismantle_count == 1)
		{
			boards_pile.SetBool("pile_1", true);
			dismantle_trigger_2.SetActive(true);
			dismantle_collider_2.SetActive (true);
		}
		else
		if (dismantle_count == 2)
		{
			boards_pile.SetBool("pile_2", true);
			dismantle_trigger_3.SetActive(true);
			dismantle_collider_3.SetActive (true);
		}
		else
		if (dismantle_count == 3)
		{
			boards_pile.SetBool("pile_3", true);
			toolshed_text.SetBool("dismantle_done", true);
			toolshed_text.SetBool("dismantle", true);
			toolshed_text.SetBool("select_dismantle", false);
			workdone_check.GetComponent<WorkController_Check_2>().dismantle_done = true;
		}
	}
}
