/*
 * Sets up the title screen. Start shows the cursor and wires two buttons.
 */
using System;
using UnityEngine.UI;

[Serializable]
public class IntroCamera_Fade : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Playbtn;
	public Button client;
	public UnityEngine.Animator overlay_anim;
	public UnityEngine.Animator intro_text_anim;
	
	public IntroCamera_Fade ()
	{
	}
	
	public virtual void Start ()
	{
		// Playbtn is a GameObject and needs a Button component, while client is assigned as a
		// Button directly.
		Button playbtn = Playbtn.GetComponent<Button>();
		playbtn.onClick.AddListener(Play_Click);
	
		client.onClick.AddListener(Client_Click);
		
		UnityEngine.Cursor.visible = true;
	}
	
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Hides the cursor and sets play on both the overlay and intro text Animators.
	/// </summary>
	public virtual void Play_Click ()
	{
		UnityEngine.Cursor.visible = false;
	
		overlay_anim.SetBool("play", true);
		intro_text_anim.SetBool("play", true);
	}
	
	public virtual void Client_Click ()
	{
		// Loads the scene by name, which must be in the build settings.
		UnityEngine.SceneManagement.SceneManager.LoadScene("Network_test");
	}
	
	public virtual void Main ()
	{
	}
	
}
