/*
 * Each frame reads three scores from the End_Behavior_script on the object tagged End_Behavior. It
 * turns the top score, or every score tied for top, into true bools on the credits Animator.
 */
using System;

[Serializable]
public class End_behavior_anim : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject end_behavior;
	public UnityEngine.Animator credits_anim;
	
	public End_behavior_anim ()
	{
	}
	
	public virtual void Start ()
	{
		end_behavior = UnityEngine.GameObject.FindWithTag("End_Behavior");
	}
	
	public virtual void Update ()
	{
		// Flags are only ever set true in this method and never cleared, so a flag stays on even
		// if the scores change in a later frame.
		int romantic = end_behavior.GetComponent<End_Behavior_script>().romantic;
		int pragmatic = end_behavior.GetComponent<End_Behavior_script>().pragmatic;
		int suspicious = end_behavior.GetComponent<End_Behavior_script>().suspicious;
	
		// A strict winner sets only its own flag. The tie checks below add flags only for scores tied
		// at the top.
		if (romantic > pragmatic  &&  romantic > suspicious)
			credits_anim.SetBool("romantic", true);
		if (pragmatic > romantic  &&  pragmatic > suspicious)
			credits_anim.SetBool("pragmatic", true);
		if (suspicious > romantic  &&  suspicious > pragmatic)
			credits_anim.SetBool("suspicious", true);
	
		if (romantic == pragmatic  &&  romantic >= suspicious)
		{
			credits_anim.SetBool("romantic", true);
			credits_anim.SetBool("pragmatic", true);
		}
	
		if (romantic == suspicious  &&  romantic >= pragmatic)
		{
			credits_anim.SetBool("romantic", true);
			credits_anim.SetBool("suspicious", true);
		}
	
		if (pragmatic == suspicious  &&  pragmatic >= romantic)
		{
			credits_anim.SetBool("pragmatic", true);
			credits_anim.SetBool("suspicious", true);
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
