/*
 * Handles the dismantle prompt's OK button. Each click counts one more board, fades that board and
 * clears its text flag. It then fades the text, gives control back and activates the board
 * placement object.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class incline_text_fade : MonoBehaviour
{
	public Animator dismantle_text;
	public Animator dismantle_boards_1;
	public Animator dismantle_board_2;
	public Animator dismantle_board_3;
	public GameObject dismantle_OK;
	public GameObject MainChar;
	public GameObject Board_place;
	
	public int dismantle_count;
	
	public virtual void Start()
	{
		MainChar = GameObject.FindWithTag("Player");
		var OK_Btn = dismantle_OK.GetComponent<Button>();
		OK_Btn.onClick.AddListener(OK_click);
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OK_click()
	{
		// The count picks the board: the first click fades board 1, the second board 2 and the
		// third board 3. A fourth click matches no branch, so it only fades the text and restores
		// control.
		dismantle_count++;
		// The button is disabled after every click, so the next count happens only after something
		// enables it again.
		dismantle_OK.GetComponent<Button>().enabled = false;
		if(dismantle_count == 1)
		{
			dismantle_boards_1.SetBool("fade", true);
			dismantle_text.SetBool("dismantle_1", false);
		}
		else if(dismantle_count == 2)
		{
			dismantle_board_2.SetBool("fade", true);
			dismantle_text.SetBool("dismantle_2", false);
		}
		else if(dismantle_count == 3)
		{
			dismantle_board_3.SetBool("fade", true);
			dismantle_text.SetBool("dismantle_3", false);
		}
		dismantle_text.SetBool("fade", true);
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3f;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2f;
		MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2f;
		Cursor.visible = false;
		Board_place.SetActive(true);
	}
}
