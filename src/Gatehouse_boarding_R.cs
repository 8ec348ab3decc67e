/*
 * Runs the right gatehouse boarding prompt. Entering as Player shows the text group, slows the
 * Player to 0.5 and zeroes its look sensitivity. The OK button restores walk speed 3 and
 * sensitivity 2 and raises the boarding.
 */
using System;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

[Serializable]
public class Gatehouse_boarding_R : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MainChar;
	public UnityEngine.Animator boardingText_R;
	public UnityEngine.Animator boardingObj_R;
	public UnityEngine.GameObject OKBoarding_R;
	public UnityEngine.GameObject boardingText_Group_R;
	public UnityEngine.GameObject toolshed_collide_check;
	
	public Gatehouse_boarding_R ()
	{
	}
	
	public virtual void Start ()
	{
		MainChar = UnityEngine.GameObject.FindWithTag("Player");
	
		Button okboardinginit_R = OKBoarding_R.GetComponent<Button>();
		okboardinginit_R.onClick.AddListener(OK_Click);
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnTriggerEnter (UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			boardingText_Group_R.SetActive(true);
			boardingText_R.SetBool("start", true);
			MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 0.5f;
			MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 0f;
			MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 0f;
			UnityEngine.Cursor.visible = true;
		}
	}
	
	/// <summary>
	/// Restores movement first, then plays the animations.
	/// </summary>
	public virtual void OK_Click ()
	{
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2f;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2f;
	
		boardingText_R.SetBool("start", false);
		boardingObj_R.SetBool("boardUp", true);
	
		// Sets Gatehouse_R_check, the counterpart of the left script's Gatehouse_L_check.
		toolshed_collide_check.GetComponent<ToolShed_Collide_multiTrigger>().Gatehouse_R_check = true;
	}
	
	public virtual void Main ()
	{
	}
	
}
