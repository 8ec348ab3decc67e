/*
 * Handles the three answers of a second-level dialog whose animator, self_Anim, both fades the
 * dialog and plays the chosen reply; no further dialog object is activated here. Start finds the
 * player and the End_Behavior object by tag and wires each button to a path method. Each path
 * restores player movement and look, hides the overlay image and the cursor, then adds one point
 * to a counter picked by the choice and the scene name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Tree_201_Click : MonoBehaviour {

	public GameObject MainChar;
	/// <summary>
	/// Held as a GameObject; the paths disable its Image component rather than deactivating the
	/// object.
	/// </summary>
	public GameObject overlay; //de/activate
	public Button choice01;
	public Button choice02;
	public Button choice03;
	public Animator self_Anim;
	public GameObject end_behavior;

	/// <summary>
	/// The tag lookups replace Inspector values, so both tagged objects must exist before a button
	/// is clicked.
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

	public virtual void path1(){
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_211", true);
		Cursor.visible = false;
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
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
	}

	public virtual void path2(){
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_212", true);
		Cursor.visible = false;
		if (SceneManager.GetActiveScene().name == "Walk_02") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_03") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_04") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
	}

	/// <summary>
	/// Also has no Walk_01 case. Walk_02 and Walk_04 add to romantic; Walk_03 adds to suspicious.
	/// For example, choice03 in Walk_03 adds one to suspicious.
	/// </summary>
	public virtual void path3(){
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		self_Anim.SetBool("fade_01", true);
		self_Anim.SetBool("choice_213", true);
		Cursor.visible = false;
		if (SceneManager.GetActiveScene().name == "Walk_02") {
			end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_03") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_04") {
			end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
		}
	}
    public virtual void Main () {}
}
