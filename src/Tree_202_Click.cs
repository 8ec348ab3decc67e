/*
 * Handles the three answers of a second-level dialog. Start finds the player and the End_Behavior
 * object by tag, then wires each button to a path method. Every path restores movement and look,
 * hides the overlay image and the cursor, and sets fade_01 plus a choice_22x bool on self_Anim, so
 * one animator both closes the dialog and plays the reply. Unlike Tree_201_Click, each path scores
 * in all four Walk scenes, adding one point to a counter picked by the choice and the scene name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Tree_202_Click : MonoBehaviour {

	public GameObject MainChar;
	/// <summary>
	/// Only its Image component is switched off; the GameObject itself stays active.
	/// </summary>
	public GameObject overlay; //de/activate
	public Button choice01;
	public Button choice02;
	public Button choice03;
	public Animator self_Anim;
	public GameObject end_behavior;

	/// <summary>
	/// Overwrites MainChar and end_behavior from tags, so their Inspector values are not used, and
	/// the tagged objects must exist before any click.
	/// </summary>
	public virtual void Start(){
		MainChar = GameObject.FindWithTag("Player"); //find main character
		choice01.GetComponent<Button>().onClick.AddListener(path1);
		choice02.GetComponent<Button>().onClick.AddListener(path2);
		choice03.GetComponent<Button>().onClick.AddListener(path3);
		end_behavior = GameObject.FindWithTag("End_Behavior");
	}

	public virtual void Update(){

	}

	/// <summary>
	/// The fixed values of walk speed 3 and look sensitivity 2 end the dialog slowdown. Walk_01,
	/// Walk_03 and Walk_04 add to romantic; Walk_02 adds to suspicious.
	/// </summary>
	public virtual void path1(){
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_221", true);
		Cursor.visible = false;
		// The scene names are mutually exclusive, so one click changes one counter by exactly one;
		// outside the four Walk scenes nothing changes.
		if (SceneManager.GetActiveScene().name == "Walk_01") {
			end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_02") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_03") {
			end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_04") {
			end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
		}
	}

	public virtual void path2(){
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_222", true);
		Cursor.visible = false;
		if (SceneManager.GetActiveScene().name == "Walk_01") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_02") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_03") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_04") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
	}

	public virtual void path3(){
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_223", true);
		Cursor.visible = false;
		if (SceneManager.GetActiveScene().name == "Walk_01") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_02") {
			end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_03") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_04") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
	}
    public virtual void Main () {}
}
