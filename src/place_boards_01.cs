/*
 * Opens the board placement prompt: on player entry it sets place, re-enables the OK_place button,
 * stops movement and mouse look and shows the cursor.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class place_boards_01 : MonoBehaviour
{

	public Animator place_anim;
	public GameObject OK_place;
	public GameObject MainChar;

	void Start ()
	{	
		MainChar = GameObject.FindWithTag("Player");
	}

	void Update ()
	{

	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			place_anim.SetBool("place", true);
			// place_boards_OK disables this button after each click, so it is turned back on for
			// every placement.
			OK_place.GetComponent<Button>().enabled = true;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
			Cursor.visible = true;
		}
	}
}
