/*
 * Keeps the gate open while the player stays inside this trigger and closes it as soon as the
 * player leaves, by driving the animator's Open flag.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SideYard_Gate_interior : MonoBehaviour
{
	public Animator Gate_anim;
	
	public virtual void Start()
	{
	}

	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Player")
		    Gate_anim.SetBool("Open", true);
	}
    
    public virtual void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
            Gate_anim.SetBool("Open", false);
    }
}
