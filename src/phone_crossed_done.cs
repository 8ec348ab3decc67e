/*
 * On start, clears the phone flag on the toolshed text animator.
 */
using UnityEngine;

[System.Serializable]
public class phone_crossed_done : MonoBehaviour
{
	public Animator toolshed_text_anim;

	void Start ()
	{
		toolshed_text_anim.SetBool("phone", false);
	}
	
	void Update ()
	{
	
	}
}
