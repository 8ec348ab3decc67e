/*
 * Closes the tools prompt. Start finds the Player-tagged object and the object named OK_1, then
 * wires that button to click_1.
 */
using System;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

[Serializable]
public class Dismantle_Test_OKClick : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject OKbtn;
	public UnityEngine.Animator textAnim;
	public UnityEngine.GameObject MainChar;
	
	public Dismantle_Test_OKClick ()
	{
	}
	
	public virtual void Start ()
	{
		MainChar = UnityEngine.GameObject.FindWithTag("Player");
	
		OKbtn = UnityEngine.GameObject.Find("OK_1");
	
	
		Button okbtn = OKbtn.GetComponent<Button>();
			okbtn.onClick.AddListener(click_1);
	}
	
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Clears the tools flag, puts walk speed back to 3 and look sensitivity back to 2, and hides
	/// the cursor. This undoes the 0.5 and 0 set by Dismantle_Test_start.
	/// </summary>
	public virtual void click_1 ()
	{
		textAnim.SetBool("tools", false);
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3f;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2f;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2f;
		UnityEngine.Cursor.visible = false;
	}
	
	public virtual void Main ()
	{
	}
	
}
