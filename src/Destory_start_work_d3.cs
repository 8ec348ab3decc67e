/*
 * Destroys its own game object as soon as Start runs.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Destory_start_work_d3 : MonoBehaviour
{

	void Start ()
	{
		Destroy(gameObject);
	}
	
	void Update ()
	{
	
	}
}
