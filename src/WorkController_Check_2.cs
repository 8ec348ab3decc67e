using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

public class WorkController_Check_2 : MonoBehaviour
{
    public Button OK_end;
    public bool dismantle_done;
    public bool phone_done;
    public bool lost_and_found_done;
    public Animator EndingOverlay;
    public GameObject Fade_Start_Overlay;
    public GameObject MainChar;
    public GameObject soundControl;

    // Use this for initialization
    void Start()
    {
        // Overrides any Inspector value; needs exactly the object tagged Player, carrying a
        // FirstPersonController.
        MainChar = GameObject.FindWithTag("Player");

        OK_end.onClick.AddListener(OK_Click);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame while all three flags stay true, so these writes repeat each frame
        // until OK plays the end; nothing here clears the flags.
        if (dismantle_done == true && phone_done == true && lost_and_found_done == true && !EndingOverlay.GetBool("end"))
        {
            // Falling asleep, ending...
            MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 0;
            // Zero sensitivity stops mouse look, leaving the player frozen in place and view.
            MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 0;
            MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 0;
            Fade_Start_Overlay.SetActive(true);
            EndingOverlay.SetBool("fade", true);
            // Shown so the player can click OK_end during the fade.
            Cursor.visible = true;
        }
    }

    public void OK_Click()
    {
        // Plays the ending, then hides the cursor again once OK is pressed.
        EndingOverlay.SetBool("end", true);
        Cursor.visible = false;
    }
}
