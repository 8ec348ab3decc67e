/*
 * On start, clears the dismantle flag on the assigned toolshed text animator.
 */
using UnityEngine;

[System.Serializable]
public class Dismantle_crossed_done : MonoBehaviour
{
	
	public Animator toolshed_text_anim;
	
	public virtual void Start() => toolshed_text_anim.SetBool("dismantle", false);
	
	public virtual void Update()
	{
	}
}
