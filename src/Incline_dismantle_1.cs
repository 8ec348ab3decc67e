/*
 * First dismantle stop. When the player walks into this trigger, it freezes the player, opens the
 * first dismantle prompt and sets the boards animator to twoMore. The assigned OK button then
 * destroys this object, so the stop cannot fire a second time.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Incline_dismantle_1 : MonoBehaviour
{
	public Animator dismantle_text_1;
	public Animator boardsPlace_anim;
	public GameObject MainChar;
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
			// Zero walk speed and zero look sensitivity pin the player in place while the prompt
			// is up. Restoring them is left to other handlers, such as incline_text_fade's
			// OK_click.
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_WalkSpeed = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = 0;
			MainChar.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = 0;
			dismantle_text_1.SetBool("dismantle_1", true);
			boardsPlace_anim.SetBool("twoMore", true);
			Cursor.visible = true;
			
		}
	}
	
	public virtual void OK_kill() => Destroy(this.gameObject);
}
