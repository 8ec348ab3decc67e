/*
 * On start, clears the lostandfound flag on the assigned toolshed text animator.
 */
using UnityEngine;

[System.Serializable]
public class LostandFound_crossed_done : MonoBehaviour
{
	
	public Animator toolshed_text_anim;
	
	public virtual void Start() => toolshed_text_anim.SetBool("lostandfound", false);
	
	public virtual void Update()
	{
		
	}
}
