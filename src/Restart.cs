/*
 * Loads the scene at build index 0 as soon as this component starts, so activating its object
 * restarts from the first scene.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class Restart : MonoBehaviour {
	virtual public void Start ()
	{
		SceneManager.LoadScene (0);
	}

	virtual public void Update(){}
}
