using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

public class WorkController_Check_3 : MonoBehaviour
{
    public Button OK_end;
    public bool trolley_done;
    public bool pave_done;
    public bool locker_done;
    public Animator EndingOverlay;
    public GameObject Fade_Start_Overlay;
    public GameObject MainChar;

    // Use this for initialization
    void Start()
    {
        // Replaces the Inspector value with the object tagged Player.
        MainChar = GameObject.FindWithTag("Player");

        OK_end.onClick.AddListener(OK_Click);
    }

    // Update is called once per frame
    void Update()
    {
        // While trolley, pave and locker are all done, this block re-runs every frame until OK
        // plays the end.
        if (trolley_done == true && pave_done == true && locker_done == true && !EndingOverlay.GetBool("end"))
        {
            // Falling asleep, ending...
            MainChar.GetComponent<FirstPersonController>().m_WalkSpeed = 0;
            // Zeroing both axes freezes the camera along with walking.
            MainChar.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity = 0;
            MainChar.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity = 0;
            Fade_Start_Overlay.SetActive(true);
            EndingOverlay.SetBool("fade", true);
            // Makes the cursor visible so OK_end can be clicked.
            Cursor.visible = true;
        }
    }

    public void OK_Click()
    {
        EndingOverlay.SetBool("end", true);
        Cursor.visible = false;
    }
}
