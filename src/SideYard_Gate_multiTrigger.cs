/*
 * Each frame, once both paper flags are true, it enables the gate trigger collider and activates
 * the garbage fire.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SideYard_Gate_multiTrigger : MonoBehaviour
{
	public bool Papers_R_get;
	public bool Papers_L_get;
	public GameObject GateTrigger;
	public GameObject Garbage_Fire;
	
	public virtual void Start()
	{
    
	}
	
	public virtual void Update()
	{
		if (Papers_R_get && Papers_L_get)
		{
			GateTrigger.GetComponent<BoxCollider>().enabled = true;
			Garbage_Fire.SetActive(true);
		}
	}
}
