/*
 * On start, finds the player object by tag and stores it in MainChar.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ToolShed_DistanceCheck : MonoBehaviour
{
	public GameObject Toolshed_Collider;
	
	public GameObject MainChar;

	public virtual void Start() => MainChar = GameObject.FindWithTag("Player");
	
	public virtual void Update()
	{
	}
}
