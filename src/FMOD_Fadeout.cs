/*
 * Plays one FMOD event and, once any of its three buttons is clicked, raises the event's
 * "Fade_out" parameter each frame, with the object kept across scene loads. Start creates the
 * event and wires the buttons, and the click handlers only set the flag that Update reads.
 */
using UnityEngine;
using FMODUnity;
using FMOD.Studio;
using UnityEngine.UI;

public class FMOD_Fadeout : MonoBehaviour {
    [EventRef]
    public string selectSound;
    public EventInstance soundevent;
    public ParameterInstance parameterChange;
    public float pos;
    public bool fade_out;
    public Button next_btn;
    public Button restart;
    public Button menu;

    // Use this for initialization
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
    void Start () {
        soundevent = RuntimeManager.CreateInstance(selectSound);
        soundevent.getParameter("Fade_out", out parameterChange);
        soundevent.start();
        fade_out = false;
        next_btn.onClick.AddListener(OK_click);
        restart.onClick.AddListener(restart_click);
        menu.onClick.AddListener(menu_click);
	}
	
	// Update is called once per frame
	void Update () {
		if(fade_out)
        {
            if (pos < 3)
            {
                // Rises one unit per second until pos reaches 3; restart and menu first put pos at
                // 1, so that climb takes about two seconds.
                pos = pos + 1.0f * Time.deltaTime;
                parameterChange.setValue(pos);
            }
            if(pos < 0.0f )
            {
                enabled = false;
            }
        }
	}

    void OK_click()
    {
        fade_out = true;
    }
    void restart_click()
    {
        pos = 1f;
        fade_out = true;
    }
    void menu_click()
    {
        pos = 1f;
        fade_out = true;
    }
}
