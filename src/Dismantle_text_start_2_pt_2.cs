/*
 * When the player enters this trigger, shows the cursor and sets the part_2 flag on the trolley
 * start text animator.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Dismantle_text_start_2_pt_2 : MonoBehaviour
{
	
	public Animator trolley_StartText_anim;
	
	public virtual void Start()
	{
    
	}

	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			Cursor.visible = true;
			trolley_StartText_anim.SetBool("part_2", true);
		}
	}
}
