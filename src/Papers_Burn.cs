/*
 * Runs the paper burning prompt. Entering as Player shows the prompt group, slows the
 * FirstPersonController to 0.5, zeroes look sensitivity and shows the cursor. Clicking OK, wired
 * in Start, starts the burn effect, restores control and marks the papers task done.
 */
using System;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

[Serializable]
public class Papers_Burn : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MainChar;
	public UnityEngine.GameObject PaperBurn_Group;
	public UnityEngine.Animator PaperBurn_anim;
	public UnityEngine.GameObject OK_PaperBurn;
	public UnityEngine.GameObject PaperBurn_Collide;
	public UnityEngine.GameObject burn_particle;
	public UnityEngine.GameObject toolshed_collider;
	public UnityEngine.Animator toolshed_anim;
	public UnityEngine.GameObject work_controller;
	
	public Papers_Burn ()
	{
	}
	
	public virtual void Start ()
	{
		MainChar = UnityEngine.GameObject.FindWithTag("Player");
	
		Button okpaperburn = OK_PaperBurn.GetComponent<Button>();
		okpaperburn.onClick.AddListener(OK_Click);
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnTriggerEnter (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			PaperBurn_Group.SetActive(true);
			PaperBurn_anim.SetBool("start", true);
			MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 0f;
			MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 0f;
			UnityEngine.Cursor.visible = true;
		}
	}
	
	public virtual void OK_Click ()
	{
		PaperBurn_anim.SetBool("start", false);
		burn_particle.SetActive(true);
	
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2f;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2f;
		UnityEngine.Cursor.visible = false;
	
		// Switches off the prompt's box collider and activates the toolshed collider.
		PaperBurn_Collide.GetComponent<UnityEngine.BoxCollider>().enabled = false;
		toolshed_collider.SetActive(true);
		// Sets papers and papers_done and clears select_papers on the toolshed Animator.
		// Dismantle_01_papersDone_deactivate clears papers_done when it starts.
		toolshed_anim.SetBool("papers", true);
		toolshed_anim.SetBool("select_papers", false); 
		toolshed_anim.SetBool("papers_done", true);
	
		// Records completion on the WorkController_Check so other code can read it.
		work_controller.GetComponent<WorkController_Check>().papers_done = true;
	
		// Removes only this component, not its GameObject, so OnTriggerEnter stops running and the
		// prompt cannot reopen from here.
		UnityEngine.Object.Destroy(this);
	}
	
	public virtual void Main ()
	{
	}
	
}
