/*
 * When the player enters this trigger, it shows the cursor and sets part_2 on the trolley
 * start-text animator.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Dismantle_text_start_3_pt_2 : MonoBehaviour
{

	public Animator trolley_StartText_anim;

	void Start ()
	{
		
	}

	void Update ()
	{
	
	}
	
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			Cursor.visible = true;
			trolley_StartText_anim.SetBool("part_2", true);
		}
	}

}
