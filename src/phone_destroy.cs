/*
 * Destroys its own game object as soon as Start runs.
 */
using UnityEngine;

[System.Serializable]
public class phone_destroy : MonoBehaviour
{
	void Start ()
	{
		Destroy(gameObject);
	}
	
	void Update ()
	{
	
	}
}
