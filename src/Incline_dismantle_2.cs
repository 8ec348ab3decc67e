/*
 * Second dismantle stop. On player entry it freezes movement and look, shows the second dismantle
 * text and moves the boards animator from twoMore to oneMore. It also arms the placement trigger's
 * collider, and OK destroys this object so the stop runs once.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Incline_dismantle_2 : MonoBehaviour
{
	public Animator dismantle_text_1;
	public Animator boardsPlace_anim;
	public GameObject MainChar;
	public GameObject place_trigger;
	public Button OK_Click;

	public virtual void Start()
	{
		MainChar = GameObject.FindWithTag("Player");
		OK_Click.onClick.AddListener(OK_kill);
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			// Turned back on here in case an earlier OK click left the button component disabled,
			// so the prompt can still be dismissed.
			OK_Click.enabled = true;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
			dismantle_text_1.SetBool("dismantle_2", true);
			boardsPlace_anim.SetBool("twoMore", false);
			boardsPlace_anim.SetBool("oneMore", true);
			Cursor.visible = true;
			place_trigger.GetComponent<BoxCollider>().enabled = true;
		}
	}
	
	public virtual void OK_kill() => Destroy(this.gameObject);
}
