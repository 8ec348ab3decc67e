/*
 * Runs the left gatehouse boarding prompt. Entering as Player shows the text group, starts its
 * animation, nearly freezes the FirstPersonController and shows the cursor. The OK button, wired
 * in Start, then raises the boarding and restores control.
 */
using System;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

[Serializable]
public class Gatehouse_boarding_L : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MainChar;
	public UnityEngine.Animator boardingText_L;
	public UnityEngine.Animator boardingObj_L;
	public UnityEngine.GameObject OKBoarding_L;
	public UnityEngine.GameObject boardingText_Group_L;
	public UnityEngine.GameObject toolshed_collide_check;
	
	public Gatehouse_boarding_L ()
	{
	}
	
	public virtual void Start ()
	{
		// MainChar is looked up here, and both handlers use it.
		MainChar = UnityEngine.GameObject.FindWithTag("Player");
	
		Button okboardinginit_L = OKBoarding_L.GetComponent<Button>();
		okboardinginit_L.onClick.AddListener(OK_Click);
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnTriggerEnter (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			boardingText_Group_L.SetActive(true);
			boardingText_L.SetBool("start", true);
			MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 0f;
			MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 0f;
			UnityEngine.Cursor.visible = true;
		}
	}
	
	/// <summary>
	/// Clears start and sets boardUp before restoring movement. It uses walk speed 2 and
	/// sensitivity 3, where the other prompts use 3 and 2.
	/// </summary>
	public virtual void OK_Click ()
	{
		boardingText_L.SetBool("start", false);
		boardingObj_L.SetBool("boardUp", true);
	
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 3f;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 3f;
		UnityEngine.Cursor.visible = false;
	
		// Reports this side as boarded to the ToolShed_Collide_multiTrigger, which has a matching
		// flag for the right side.
		toolshed_collide_check.GetComponent<ToolShed_Collide_multiTrigger>().Gatehouse_L_check = true;
	}
	
	public virtual void Main ()
	{
	}
	
}
