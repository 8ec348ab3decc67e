/*
 * Builds layered music for the first dismantle scene from one FMOD event: a base fade and four
 * instrument layers, each ramped up by its own flag. Buttons and a trigger only set flags; Update
 * turns each true flag into a rise of one unit per second toward 3 on that layer's parameter. The
 * gatehouse crossfade script clears inSquare each frame the player stands in it, pausing the base
 * rise there. Once endwork is set, the flags are cleared and only the base parameter is lowered.
 */
using UnityEngine;
using FMODUnity;
using FMOD.Studio;
using UnityEngine.UI;

public class FMOD_dismantle_1_start : MonoBehaviour {
    [EventRef]
    public string selectSound;
    public EventInstance soundevent;
    public ParameterInstance fade_start;
    public ParameterInstance fade_bassoon_start;
    public ParameterInstance fade_piano_start;
    public ParameterInstance fade_clarinet_start;
    public ParameterInstance fade_cello_start;
    public float fade_in_start;
    public float fade_bassoon;
    public float fade_piano;
    public float fade_clarinet;
    public float fade_cello;
    public bool inSquare;
    public bool startTools;
    public bool papers;
    public bool sign;
    public bool gatehouse_L, gatehouse_R;
    public bool endwork;
    public Button tool_OK;
    public Button papers_done;
    public Button sign_done;
    public Button gatehouse_L_done;
    public Button gatehouse_R_done;
    public Button end_done;
    public Button restart;
    public Button menu;
    // Use this for initialization
    void Awake()
    {
        DontDestroyOnLoad(gameObject.transform.parent);
        DontDestroyOnLoad(gameObject);
    }

    void Start () {
        soundevent = RuntimeManager.CreateInstance(selectSound);
        soundevent.getParameter("Fade_in_start", out fade_start);
        soundevent.getParameter("Fade_bassoon", out fade_bassoon_start);
        soundevent.getParameter("Fade_Piano", out fade_piano_start);
        soundevent.getParameter("Fade_Clarinet", out fade_clarinet_start);
        soundevent.getParameter("Fade_Cello", out fade_cello_start);
        soundevent.start();
        inSquare = false;
        startTools = false;
        papers = false;
        sign = false;
        gatehouse_L = false;
        gatehouse_R = false;
        tool_OK.onClick.AddListener(tool_click);
        papers_done.onClick.AddListener(papers_click);
        sign_done.onClick.AddListener(sign_click);
        gatehouse_L_done.onClick.AddListener(gatehouse_L_click);
        gatehouse_R_done.onClick.AddListener(gatehouse_R_click);
        end_done.onClick.AddListener(OK_done);
        restart.onClick.AddListener(restart_click);
        menu.onClick.AddListener(menu_click);
	}
	
	// Update is called once per frame
	void Update () {
		// The check comes before the add, so the value can end just above 3, e.g. 2.99 plus a 0.02
		// step gives 3.01.
		if(inSquare == true && fade_in_start < 3.0f)
        {
            fade_in_start = fade_in_start + 1f * Time.deltaTime;
            fade_start.setValue(fade_in_start);
        }
        if(startTools == true && fade_cello < 3.0f)
        {
            fade_cello = fade_cello + 1f * Time.deltaTime;
            fade_cello_start.setValue(fade_cello);
        }
        if(papers == true && fade_bassoon < 3.0f)
        {
            fade_bassoon = fade_bassoon + 1f * Time.deltaTime;
            fade_bassoon_start.setValue(fade_bassoon);
        }
        if(sign == true && fade_piano < 3.0f)
        {
            fade_piano = fade_piano + 1f * Time.deltaTime;
            fade_piano_start.setValue(fade_piano);
        }
        // The clarinet layer needs both gatehouse buttons, clicked in either order; one alone
        // leaves it silent.
        if(gatehouse_L == true && gatehouse_R == true && fade_clarinet < 3.0f)
        {
            fade_clarinet = fade_clarinet + 1f * Time.deltaTime;
            fade_clarinet_start.setValue(fade_clarinet);
        }
        // Runs every frame while endwork is true, so the cleared flags stay cleared; the layer
        // parameters keep whatever values they reached, since nothing here lowers them.
        if (endwork == true)
        {
            inSquare = false;
            papers = false;
            sign = false;
            gatehouse_L = false;
            gatehouse_R = false;
            if (fade_in_start > 0.0f)
            {
                // Falls at half a unit per second: from the restart or menu starting point of 1
                // that takes two seconds, while after the end button a base left at 3 takes six.
                fade_in_start = fade_in_start - 0.5f * Time.deltaTime;
                fade_start.setValue(fade_in_start);
            }
        }
	}
    /// <summary>
    /// Only entry sets inSquare; leaving the trigger does not clear it.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            inSquare = true;
        }
    }
    void tool_click()
    {
        startTools = true;
    }
    void papers_click()
    {
        papers = true;
    }
    void sign_click()
    {
        sign = true;
    }
    void gatehouse_L_click()
    {
        gatehouse_L = true;
    }
    void gatehouse_R_click()
    {
        gatehouse_R = true;
    }
    void OK_done()
    {
        endwork = true;
    }
    void restart_click()
    {
        fade_in_start = 1.0f;
        endwork = true;
    }
    void menu_click()
    {
        fade_in_start = 1.0f;
        endwork = true;
    }
}
