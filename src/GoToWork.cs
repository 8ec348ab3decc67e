/*
 * Keeps the "gotowork" animator bool true while a Player-tagged collider is inside this trigger,
 * and sets it back to false when that collider leaves.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using System.Xml.Serialization;


[System.Serializable]
public class GoToWork : MonoBehaviour {

	public Animator workAnim;
    public GoToWork () {}

	public virtual void Start(){}
    public virtual void Update(){}

	public virtual void OnTriggerEnter(Collider col){
		if (col.gameObject.tag =="Player")
			workAnim.SetBool("gotowork",true);
	}

	public virtual void OnTriggerExit(Collider col){
		if (col.gameObject.tag =="Player")
			workAnim.SetBool("gotowork",false);
	}

    public virtual void Main () {}
}
