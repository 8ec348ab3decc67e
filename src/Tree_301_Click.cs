/*
 * Runs a three-button choice the same way as Tree_203_Click. Start finds the Player and
 * End_Behavior objects by tag and binds each button to a path method. That method hides the
 * overlay and the cursor, restores walk speed 3 and mouse sensitivity 2, sets the fade flag and
 * its own choice flag, and then scores the choice. Only Walk_01 and Walk_04 change a counter here;
 * in Walk_02, Walk_03 or any other scene a click only closes the screen.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class Tree_301_Click : MonoBehaviour
{
	public GameObject MainChar;

	public GameObject overlay;

	public Button choice01;

	public Button choice02;

	public Button choice03;

	public Animator self_Anim;

    public GameObject end_behavior;

	public virtual void Start()
	{
		// Looked up each time the component starts, which replaces any reference set in the
		// Inspector.
		MainChar = GameObject.FindWithTag("Player");
		choice01.GetComponent<Button>().onClick.AddListener(path1);
		choice02.GetComponent<Button>().onClick.AddListener(path2);
		choice03.GetComponent<Button>().onClick.AddListener(path3);
        end_behavior = GameObject.FindWithTag("End_Behavior");
    }

	public virtual void Update()
	{
	}

	/// <summary>
	/// Choice one: Walk_01 adds one to suspicious, and Walk_04 adds one to romantic.
	/// </summary>
	public virtual void path1()
	{
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_311", true);
        Cursor.visible = false;
        // Each counter is read and written back through a fresh GetComponent call on the
        // End_Behavior object.
        if (SceneManager.GetActiveScene().name == "Walk_01")
            end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
        if (SceneManager.GetActiveScene().name == "Walk_04")
            end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
    }

	public virtual void path2()
	{
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_312", true);
        Cursor.visible = false;
        if (SceneManager.GetActiveScene().name == "Walk_01")
            end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
        if (SceneManager.GetActiveScene().name == "Walk_04")
            end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
    }

	public virtual void path3()
	{
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_313", true);
        Cursor.visible = false;
        if (SceneManager.GetActiveScene().name == "Walk_01")
            end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
        if (SceneManager.GetActiveScene().name == "Walk_04")
            end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
    }
}
