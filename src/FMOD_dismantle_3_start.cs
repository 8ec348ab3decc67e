/*
 * Drives the third dismantle scene's layered music event: a base fade and four instrument layers,
 * each raised toward 3 by a flag that buttons set. The base starts rising at once since inSquare
 * begins true, and the end, reset and menu buttons clear it so Update lowers the base again.
 * Unlike the second scene's script, this one is never disabled and keeps updating after the
 * fade-out.
 */
using UnityEngine;
using FMODUnity;
using FMOD.Studio;
using UnityEngine.UI;

public class FMOD_dismantle_3_start : MonoBehaviour {
    [EventRef]
    public string mainMusic;
    public EventInstance d3_music;
    public ParameterInstance fade_start;
    public ParameterInstance fade_incline_start;
    public ParameterInstance fade_part1_start;
    public ParameterInstance fade_part2_start;
    public ParameterInstance fade_part3_start;
    public float fade_in;
    public float fade_incline;
    public float fade_part1;
    public float fade_part2;
    public float fade_part3;
    public bool inSquare;
    public bool onIncline;
    public bool trolley;
    public bool lockers;
    public bool pave;
    public Button incline_1;
    public Button incline_2;
    public Button incline_3;
    public Button trolley_done;
    public Button lockers_done;
    public Button pave_done;
    public Button end_done;
    public Button reset;
    public Button menu;

	// Use this for initialization
	void Start () {
        d3_music = RuntimeManager.CreateInstance(mainMusic);
        d3_music.getParameter("Fade_in", out fade_start);
        d3_music.getParameter("Fade_Vibes", out fade_incline_start);
        d3_music.getParameter("Fade_Clarinet", out fade_part1_start);
        d3_music.getParameter("Fade_Bassoon", out fade_part2_start);
        d3_music.getParameter("Fade_Harp", out fade_part3_start);
        d3_music.start();
        inSquare = true;
        onIncline = false;
        trolley = false;
        lockers = false;
        pave = false;
        // All three incline buttons share one handler, so any one of them starts the vibes layer.
        incline_1.onClick.AddListener(incline_click);
        incline_2.onClick.AddListener(incline_click);
        incline_3.onClick.AddListener(incline_click);
        trolley_done.onClick.AddListener(trolley_click);
        lockers_done.onClick.AddListener(lockers_click);
        pave_done.onClick.AddListener(pave_click);
        end_done.onClick.AddListener(end_click);
        reset.onClick.AddListener(reset_click);
        menu.onClick.AddListener(menu_click);
	}
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

	// Update is called once per frame
	void Update () {
        // The base and the vibes layer move half a unit per second, taking six seconds from 0 to
        // 3, while the other layers take three.
        if (inSquare == true && fade_in < 3.0f)
        {
            fade_in = fade_in + 0.5f * Time.deltaTime;
            fade_start.setValue(fade_in);
        }
        // Falling at the same half-unit rate, the base takes two seconds from the reset value of 1
        // and up to six from 3.
        if(inSquare == false && fade_in > 0.0f)
        {
            fade_in = fade_in - 0.5f * Time.deltaTime;
            fade_start.setValue(fade_in);
        }
        if(onIncline == true && fade_incline < 3.0f)
        {
            fade_incline = fade_incline + 0.5f * Time.deltaTime;
            fade_incline_start.setValue(fade_incline);
        }
        if(trolley == true && fade_part1 < 3.0f)
        {
            fade_part1 = fade_part1 + 1f * Time.deltaTime;
            fade_part1_start.setValue(fade_part1);
        }
        if(lockers == true && fade_part2 < 3.0f)
        {
            fade_part2 = fade_part2 + 1f * Time.deltaTime;
            fade_part2_start.setValue(fade_part2);
        }
        if(pave == true && fade_part3 < 3.0f)
        {
            fade_part3 = fade_part3 + 1f * Time.deltaTime;
            fade_part3_start.setValue(fade_part3);
        }
	}

    void incline_click()
    {
        onIncline = true;
    }
    void trolley_click()
    {
        trolley = true;
    }
    void lockers_click()
    {
        lockers = true;
    }
    void pave_click()
    {
        pave = true;
    }
    void end_click()
    {
        inSquare = false;
    }
    void reset_click()
    {
        fade_in = 1.0f;
        inSquare = false;
    }
    /// <summary>
    /// Unlike reset_click, this leaves fade_in where it is, so the fall starts from the current
    /// level, up to six seconds from 3.
    /// </summary>
    void menu_click()
    {
        inSquare = false;
    }
}
