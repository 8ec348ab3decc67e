/*
 * Activates toolshedObj in Start, then destroys its own GameObject on the first Update, so the
 * activation happens once per instance.
 */
using System;

[Serializable]
public class Dismantle_TextDestroy_activateToolshed : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject toolshedObj;
	
	public Dismantle_TextDestroy_activateToolshed ()
	{
	}
	
	public virtual void Start ()
	{
		toolshedObj.SetActive(true);
	}
	
	public virtual void Update ()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void Main ()
	{
	}
	
}
