/*
 * Keeps three public integer values on an object that survives scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class End_Behavior_script : MonoBehaviour {
	public int romantic;
	public int suspicious;
	public int pragmatic;

	public virtual void Awake () {
		// Without this call, loading another scene would destroy this object and its values.
		DontDestroyOnLoad(gameObject);
	}
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
	}

	public virtual void Main () {
	}
}
