/*
 * Opens the tools prompt when the scene starts. It sets the Animator's tools flag, slows the
 * Player's FirstPersonController to a 0.5 walk speed and zeroes its mouse look sensitivity.
 */
using System;
using UnityStandardAssets.Characters.FirstPerson;

[Serializable]
public class Dismantle_Test_start : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator StartAnim;
	public UnityEngine.GameObject FadeStart_Overlay;
	public UnityEngine.GameObject MainChar;
	
	public Dismantle_Test_start ()
	{
	}
	
	public virtual void Start ()
	{
		StartAnim.SetBool("tools", true);
	
		MainChar = UnityEngine.GameObject.FindWithTag("Player");
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 0.5f;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 0f;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 0f;
		// The cursor is shown so the prompt's OK button can be clicked; Dismantle_Test_OKClick
		// hides it again.
		UnityEngine.Cursor.visible = true;		
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
