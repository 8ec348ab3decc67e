using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ToolShed_Collide_multiTrigger : MonoBehaviour
{
	public bool Gatehouse_L_check;
	public bool Gatehouse_R_check;
	public GameObject ToolShed_collide;
	public Animator ToolShed_text_anim;
	public GameObject work_controller;
	
	public virtual void Start()
	{

	}

	/// <summary>
	/// Waits for both gatehouses to be boarded, then marks the job done on the shed text and the
	/// work controller.
	/// </summary>
	public virtual void Update()
	{
		if (Gatehouse_L_check && Gatehouse_R_check)
		{
			ToolShed_collide.SetActive(true);
			ToolShed_text_anim.SetBool("gatehouse", true);
			ToolShed_text_anim.SetBool("select_gatehouse", false);
			ToolShed_text_anim.SetBool("gatehouse_done", true);
			work_controller.GetComponent<WorkController_Check>().boarding_done = true;
			// Switching the component off stops Update from marking the job done again on later
			// frames, and leaves it for the shed list to find.
			enabled = false;
		}
	}
}
