/*
 * Handles the three answers of another first-level dialog in the same way as Tree_100_Click. The
 * clicked button restores player control, fades tree_01, activates one of StartTree_3_1 to
 * StartTree_3_3 and sets that animator's bool. It then scores the choice on End_Behavior_script by
 * scene name. There are cases only for Walk_01, Walk_02 and Walk_04, so in Walk_03 or any other
 * scene a choice changes no counter.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Tree_200_Click : MonoBehaviour {

	public GameObject MainChar;
	public Image overlay;
	public Button choice01;
	public Button choice02;
	public Button choice03;
	public Animator tree_01;
	public Animator tree_3_1;
	public Animator tree_3_2;
	public Animator tree_3_3;
	public GameObject StartTree_3_1;
	public GameObject StartTree_3_2;
	public GameObject StartTree_3_3;
	public GameObject end_behavior;

	/// <summary>
	/// MainChar and end_behavior are overwritten by tag lookups, so both tagged objects must be
	/// present when Start runs.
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
	/// Sets walk speed 3 and look sensitivity 2, which lifts the slowdown and frozen view set by
	/// the dialog trigger, then opens branch 3_1. Walk_01 and Walk_02 add to suspicious; Walk_04
	/// adds to romantic.
	/// </summary>
	public virtual void path1(){
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		tree_01.SetBool("fade_01", true);
		StartTree_3_1.SetActive(true);
		tree_3_1.SetBool("choice_301", true);

		// At most one scene name matches, so each click adds at most one point.
		if (SceneManager.GetActiveScene().name == "Walk_01") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_02") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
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
		Cursor.visible = false;
		tree_01.SetBool("fade_01", true);
		StartTree_3_2.SetActive(true);
		tree_3_2.SetBool("choice_302", true);

		if (SceneManager.GetActiveScene().name == "Walk_01") {
			end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_02") {
			end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_04") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
	}

	public virtual void path3(){
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		tree_01.SetBool("fade_01", true);
		StartTree_3_3.SetActive(true);
		tree_3_3.SetBool("choice_303", true);

		if (SceneManager.GetActiveScene().name == "Walk_01") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_02") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_04") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
	}
    public virtual void Main () {}
}
