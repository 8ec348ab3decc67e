/*
 * On start, sets the fade flag on the assigned exit animator.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class End_incline_trigger : MonoBehaviour
{
	public Animator exit_anim;
	
	public virtual void Start() => exit_anim.SetBool("fade", true);
	
	public virtual void Update()
	{
		
	}
}
