/*
 * Each frame, turns this object's forward axis toward MainCamera's position, using world up as the
 * up hint.
 */
using System;

[Serializable]
public class keystone_camera_facing : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MainCamera;
	
	public keystone_camera_facing ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		transform.LookAt(MainCamera.transform.position, UnityEngine.Vector3.up);
	}
	
	public virtual void Main ()
	{
	}
	
}
