/*
 * Wires quit_btn's click to Application.Quit, which closes a built player and has no effect in the
 * editor.
 */
using System;
using UnityEngine.UI;

[Serializable]
public class PlayStart_Quit : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject quit_btn;
	
	public PlayStart_Quit ()
	{
	}
	
	public virtual void Start ()
	{
		Button quitbtn = quit_btn.GetComponent<Button>();
		quitbtn.onClick.AddListener(Quit_Click);
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Quit_Click ()
	{
		UnityEngine.Application.Quit();
	}
	
	public virtual void Main ()
	{
	}
	
}
