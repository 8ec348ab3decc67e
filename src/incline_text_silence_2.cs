/*
 * When the player enters this trigger, sets the noComment flag on the incline text animator. It
 * also gives the player full control back: walk speed 3, look sensitivity 2 and a hidden cursor.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class incline_text_silence_2 : MonoBehaviour
{
	public GameObject MainChar;
	public Animator incline_text_anim;
	
	public virtual void Start() => MainChar = GameObject.FindWithTag("Player");
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			incline_text_anim.SetBool("noComment", true);
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 3;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 2;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 2;
			Cursor.visible = false;
		}
	}
}
