/*
 * A pause overlay toggled with Escape. Awake hides the cursor, and Start hides the overlay and
 * wires the quit, restart and menu buttons.
 */
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class QuitScreen : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject quit_overlay;
	public UnityEngine.GameObject quit_button;
	public UnityEngine.GameObject restart_button;
	public UnityEngine.GameObject main_menu_button;
	public UnityEngine.GameObject quit_controll;

	/// <summary>
	/// Mirrors quit_controll's active state. Start sets both to hidden, so they begin in step.
	/// </summary>
	public bool overlay_toggle;

	/// <summary>
	/// Cursor visibility saved when the overlay opens; it is false until then.
	/// </summary>
	public bool cursor_check;
	
	public QuitScreen ()
	{
	}
	
	public virtual void Awake ()
	{
		UnityEngine.Cursor.visible = false;
	}
	
	public virtual void Start ()
	{
		quit_controll.SetActive(false);
		overlay_toggle = false;
	
		Button quitbtn = quit_button.GetComponent<Button>();
		quitbtn.onClick.AddListener(Quit_Click);
		
		Button restartbtn = restart_button.GetComponent<Button>();
		restartbtn.onClick.AddListener(Restart_Click);
		
		Button menubtn = main_menu_button.GetComponent<Button>();
		menubtn.onClick.AddListener(Menu_Click);
	}
	
	public virtual void Update ()
	{
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			overlay_toggle = !overlay_toggle;
			quit_controll.SetActive(overlay_toggle);
			// Opening shows the cursor and keeps whether it was shown; closing puts that back.
			if (overlay_toggle)
				cursor_check = UnityEngine.Cursor.visible;
			// Example: if the cursor was hidden, opening saves false and shows it (true or false).
			// Closing then gives false or false and hides it again.
			UnityEngine.Cursor.visible = overlay_toggle || cursor_check;
			
		}	
	}
	
	public virtual void Quit_Click ()
	{
		UnityEngine.Application.Quit();
	}
	
	public virtual void Restart_Click ()
	{
		// Reloads the active scene by name, which resets its objects.
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}
	
	public virtual void Menu_Click ()
	{
		// Loads the scene at build index 0.
		SceneManager.LoadScene(0);
	}
	
	public virtual void Main ()
	{
	}
	
}
