/*
 * Removes its own game object as soon as the object starts.
 */
using UnityEngine;

[System.Serializable]
public class Destroy_startwork : MonoBehaviour
{
	
	public virtual void Start() => Destroy(this.gameObject);
	
	public virtual void Update()
	{
	}
}
