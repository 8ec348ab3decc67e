/*
 * On start, clears the locker flag on the toolshed text animator.
 */
using UnityEngine;

[System.Serializable]
public class locker_crossed_done : MonoBehaviour
{
	public Animator toolshed_text_anim;

	void Start ()
	{
		toolshed_text_anim.SetBool("locker", false);
	}
	
	void Update ()
	{
	
	}
}
