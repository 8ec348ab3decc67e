/*
 * Holds the prefab array that Fade_check and Fade_check_home pick from at random when they spawn
 * pieces.
 */
using System;

[Serializable]
public class Fade_Gen : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] template;
	
	public Fade_Gen ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
