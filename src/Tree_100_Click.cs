/*
 * Handles the three answers of a first-level dialog. Start finds the player and the End_Behavior
 * object by tag and wires each button to its path method. Each path gives control back to the
 * player, fades out tree_01, activates one second-level dialog object and sets a bool on its
 * animator. It then adds one point to a counter on End_Behavior_script, picked by the choice and
 * the active scene name. In scenes other than Walk_01 to Walk_04, no counter changes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Tree_100_Click : MonoBehaviour {

	public GameObject MainChar;
	public Image overlay;
	public Button choice01;
	public Button choice02;
	public Button choice03;
	public Animator tree_01;
	public Animator tree_2_1;
	public Animator tree_2_2;
	public Animator tree_2_3;
	public GameObject StartTree_2_1;
	public GameObject StartTree_2_2;
	public GameObject StartTree_2_3;
	public GameObject end_behavior;

    public Tree_100_Click () {}

	/// <summary>
	/// Both tag lookups replace whatever was assigned in the Inspector, so the Player and
	/// End_Behavior objects must exist when Start runs, or the path methods hit null references.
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
		Cursor.visible = false;
		tree_01.SetBool("fade_01", true);
		StartTree_2_1.SetActive(true);
		tree_2_1.SetBool("choice_101", true);

		if (SceneManager.GetActiveScene().name == "Walk_01") {
			end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_02") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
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
		Cursor.visible = false;
		tree_01.SetBool("fade_01", true);
		StartTree_2_2.SetActive(true);
		tree_2_2.SetBool("choice_201", true);

		if (SceneManager.GetActiveScene().name == "Walk_01") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_02") {
			end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_03") {
			end_behavior.GetComponent<End_Behavior_script>().pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_04") {
			end_behavior.GetComponent<End_Behavior_script>().romantic = end_behavior.GetComponent<End_Behavior_script>().romantic + 1;
		}
	}

	/// <summary>
	/// Opens branch 2_3 by setting choice_301 on its animator, and adds to suspicious in every one
	/// of the four Walk scenes.
	/// </summary>
	public virtual void path3(){
		overlay.GetComponent<Image>().enabled = false;
		MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 3;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 2;
		MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 2;
		Cursor.visible = false;
		tree_01.SetBool("fade_01", true);
		StartTree_2_3.SetActive(true);
		tree_2_3.SetBool("choice_301", true);

		if (SceneManager.GetActiveScene().name == "Walk_01") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_02") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_03") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
		if (SceneManager.GetActiveScene().name == "Walk_04") {
			end_behavior.GetComponent<End_Behavior_script>().suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious + 1;
		}
	}
    public virtual void Main () {}
}
