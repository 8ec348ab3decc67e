/*
 * While a Player-tagged collider stays in this trigger, it sets the animator's Entry flag and
 * disables the box colliders on the three door objects. On exit it clears Entry and turns those
 * colliders back on.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class Trolley_DoorCheck : MonoBehaviour
{
    public Animator DoorAnim;

    public GameObject FrontDoorCollide;
    public GameObject CentralDoorCollide;
    public GameObject BackDoorCollide_R;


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
			DoorAnim.SetBool("Entry", true);
			FrontDoorCollide.GetComponent<BoxCollider>().enabled = false;
			CentralDoorCollide.GetComponent<BoxCollider>().enabled = false;
			BackDoorCollide_R.GetComponent<BoxCollider>().enabled = false;
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			DoorAnim.SetBool("Entry", false);
			FrontDoorCollide.GetComponent<BoxCollider>().enabled = true;
			CentralDoorCollide.GetComponent<BoxCollider>().enabled = true;
			BackDoorCollide_R.GetComponent<BoxCollider>().enabled = true;
		}
	}
}
