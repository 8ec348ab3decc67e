/*
 * Ends a walk scene when the player reaches this trigger, with the same steps as the timed ending:
 * it shows the cursor, hides the monologue sections, starts the fade and sets the next scene
 * number. The OK button, bound in Start, then hides the cursor and sets end.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class Walk_SceneTransition_animation : MonoBehaviour
{
	public Animator SceneEnd;

	public GameObject Scene_num;

	public GameObject OK_scene;

	public GameObject Monolog_Section_01;

	public GameObject Monolog_Section_02;

	public virtual void Start()
	{
		OK_scene.GetComponent<Button>().onClick.AddListener(OK_Click);
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			SceneEnd.SetBool("fade", true);
            Cursor.visible = true;
            Monolog_Section_01.SetActive(false);
            Monolog_Section_02.SetActive(false);
            // Same mapping as the timer: Walk_01 goes to 2, Walk_02 to 4, Walk_03 to 6 and Walk_04
            // to 8.
            if (SceneManager.GetActiveScene().name == "Walk_01")
				Scene_num.GetComponent<Walk_SceneTransition_end_Home_01>().scene_num = 2;
			if (SceneManager.GetActiveScene().name == "Walk_02")
				Scene_num.GetComponent<Walk_SceneTransition_end_Home_01>().scene_num = 4;
			if (SceneManager.GetActiveScene().name == "Walk_03")
				Scene_num.GetComponent<Walk_SceneTransition_end_Home_01>().scene_num = 6;
			if (SceneManager.GetActiveScene().name == "Walk_04")
				Scene_num.GetComponent<Walk_SceneTransition_end_Home_01>().scene_num = 8;
        }
	}

	public virtual void OK_Click()
	{
        Cursor.visible = false;
        SceneEnd.SetBool("end", true);
	}
}
