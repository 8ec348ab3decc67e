/*
 * Ends a walk scene by time. Once 300 seconds have passed since the scene loaded and the end flag
 * is still unset, Update shows the cursor, hides both monologue sections, starts the fade and
 * tells the loader which scene comes next.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class Walk_SceneTransition_Timer : MonoBehaviour
{
	public Animator SceneEnd;

	public GameObject Scene_num;

    public GameObject Monolog_Section_01;

    public GameObject Monolog_Section_02;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// After the limit these steps repeat each frame until OK plays the end, so the cursor stays
		// hidden once OK hid it.
		if (Time.timeSinceLevelLoad > 300 && !SceneEnd.GetBool("end"))
		{
            Cursor.visible = true;
            Monolog_Section_01.SetActive(false);
            Monolog_Section_02.SetActive(false);
            SceneEnd.SetBool("fade", true);
            // Walk_01 leads to build index 2, Walk_02 to 4, Walk_03 to 6 and Walk_04 to 8; in any
            // other scene scene_num keeps its prior value.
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
}
