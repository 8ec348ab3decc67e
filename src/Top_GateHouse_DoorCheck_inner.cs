/*
 * Drives the Door_inner animator's open flag from this trigger: true while a Player-tagged
 * collider stays inside, false once one exits.
 */
using System;
using UnityEngine;

[Serializable]
public class Top_GateHouse_DoorCheck_inner : MonoBehaviour
{
	public Animator Door_inner;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			Door_inner.SetBool("open", true);
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			Door_inner.SetBool("open", false);
		}
	}
}
