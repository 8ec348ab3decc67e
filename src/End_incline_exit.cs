/*
 * On start, finds the player by tag, detaches it from any parent so it stops following that
 * parent's movement, and places it at move_spot's position.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class End_incline_exit : MonoBehaviour
{
	public GameObject MainChar;
	public Transform move_spot;

	public virtual void Start()
	{
		MainChar = GameObject.FindWithTag("Player");
		MainChar.transform.parent = null;
		MainChar.transform.position = move_spot.transform.position;
	}
	
	public virtual void Update()
	{
		
	}
}
