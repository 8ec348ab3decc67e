/*
 * As soon as this component starts, it clears "pave" on the toolshed text animator, which
 * paving_text_4 sets to true.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class paving_crossed_done : MonoBehaviour {
	public Animator toolshed_text_anim;

	virtual public void Start() {
		toolshed_text_anim.SetBool ("pave", false);
	}

	// Update is called once per frame
	virtual public void Update() {}
}
