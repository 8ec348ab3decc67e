/*
 * Runs the left paper pickup prompt. Entering as Player shows the prompt, slows the Player to 0.5,
 * zeroes its look sensitivity and shows the cursor. Clicking OK restores speed 3 and sensitivity 2
 * and hides the cursor.
 */
using System;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

[Serializable]
public class Papers_Collect_L : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MainChar;
	public UnityEngine.GameObject Papers_L_Group;
	public UnityEngine.Animator Papers_L_anim;
	public UnityEngine.GameObject OK_Papers_L;
	public UnityEngine.GameObject SideYard_check;
	public UnityEngine.GameObject Papers_L_Collider;
	
	public Papers_Collect_L ()
	{
	}
	
	public virtual void Start ()
	{
		MainChar = UnityEngine.GameObject.FindWithTag("Player");
	
		Button okpapers_L = OK_Papers_L.GetComponent<Button>();
		okpapers_L.onClick.AddListener(OK_Click);
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnTriggerEnter (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			Papers_L_Group.SetActive(true);
			Papers_L_anim.SetBool("start", true);
			MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 0f;
			MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 0f;
			UnityEngine.Cursor.visible = true;
		}
	}
	
	/// <summary>
	/// Clears the start bool so the prompt animation plays out before control returns.
	/// </summary>
	public virtual void OK_Click ()
	{
		Papers_L_anim.SetBool("start", false);
	
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2f;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2f;
		UnityEngine.Cursor.visible = false;
	
		// Switches off Papers_L_Collider's first BoxCollider. Unlike Papers_Burn, this component
		// is not destroyed.
		Papers_L_Collider.GetComponent<UnityEngine.BoxCollider>().enabled = false;
	
		// Sets Papers_L_get on the SideYard_Gate_multiTrigger to record the pickup.
		SideYard_check.GetComponent<SideYard_Gate_multiTrigger>().Papers_L_get = true;
	}
	
	public virtual void Main ()
	{
	}
	
}
