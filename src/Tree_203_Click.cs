/*
 * Handles a three-button choice. Start looks up the Player and End_Behavior objects by tag and
 * binds each button to one path method. Each path method closes the choice screen by hiding the
 * overlay image and the cursor, gives the controller back its walk speed and mouse sensitivity,
 * and sets the fade flag plus its own choice flag on the animator. It then adds one point to a
 * counter on End_Behavior_script, and the active scene's name picks which counter.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class Tree_203_Click : MonoBehaviour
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
		// Both tag lookups fill their fields here, replacing any Inspector value, and every path
		// method reads them on each click.
		MainChar = GameObject.FindWithTag("Player");
		choice01.GetComponent<Button>().onClick.AddListener(path1);
		choice02.GetComponent<Button>().onClick.AddListener(path2);
		choice03.GetComponent<Button>().onClick.AddListener(path3);
        end_behavior = GameObject.FindWithTag("End_Behavior");
    }

	public virtual void Update()
	{
	}

	public virtual void path1()
	{
		// All path methods here open with the same steps; walk speed 3 and sensitivity 2 are set
		// outright, whatever the values were before.
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_231", true);
        Cursor.visible = false;
        // The scene-name tests exclude each other, so each call adds one to at most one counter.
        if (SceneManager.GetActiveScene().name == "Walk_01")
            end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
        if (SceneManager.GetActiveScene().name == "Walk_02")
            end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
        if (SceneManager.GetActiveScene().name == "Walk_03")
            end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
        if (SceneManager.GetActiveScene().name == "Walk_04")
            end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
    }

	public virtual void path2()
	{
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_232", true);
        Cursor.visible = false;
        if (SceneManager.GetActiveScene().name == "Walk_01")
            end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
        if (SceneManager.GetActiveScene().name == "Walk_02")
            end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
        if (SceneManager.GetActiveScene().name == "Walk_03")
            end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
        if (SceneManager.GetActiveScene().name == "Walk_04")
            end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
    }

	public virtual void path3()
	{
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_233", true);
        Cursor.visible = false;
        if (SceneManager.GetActiveScene().name == "Walk_01")
            end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
        if (SceneManager.GetActiveScene().name == "Walk_02")
            end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
        if (SceneManager.GetActiveScene().name == "Walk_03")
            end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
        if (SceneManager.GetActiveScene().name == "Walk_04")
            end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
    }
}
