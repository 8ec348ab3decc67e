/*
 * Plays the second dismantle scene's music event with a base fade and four instrument layers,
 * starting the base rise at once because inSquare begins true. Buttons set three of the layer
 * flags, and the fourth layer instead follows an Animator bool polled every frame. Clearing
 * inSquare through the end, restart or menu button lowers the base and finally disables the
 * component, which stops every ramp in Update.
 */
using UnityEngine;
using FMODUnity;
using FMOD.Studio;
using UnityEngine.UI;

public class FMOD_dismantle_2_start : MonoBehaviour {
    [EventRef]
    public string mainMusic;
    public EventInstance d2_music;
    public ParameterInstance fade_start;
    public ParameterInstance fade_perc_start;
    public ParameterInstance fade_clarinet_start;
    public ParameterInstance fade_harp_start;
    public ParameterInstance fade_clarinet_2_start;
    public float fade_in;
    public float fade_perc;
    public float fade_clarinet;
    public float fade_harp;
    public float fade_clarinet_2;
    public bool inSquare;
    public bool onIncline;
    public bool phone;
    public bool lockers;
    public bool dismantle;
    public Button incline;
    public Button phone_done;
    public Button lockers_done;
    public Animator place_boards;
    public Button end_done;
    public Button restart;
    public Button menu;

	// Use this for initialization
	void Start () {
        d2_music = RuntimeManager.CreateInstance(mainMusic);
        d2_music.getParameter("Fade_in", out fade_start);
        d2_music.getParameter("Fade_perc", out fade_perc_start);
        d2_music.getParameter("Fade_Clarinet", out fade_clarinet_start);
        d2_music.getParameter("Fade_harp", out fade_harp_start);
        d2_music.getParameter("Fade_clarinet_2", out fade_clarinet_2_start);
        d2_music.start();
        inSquare = true;
        onIncline = false;
        phone = false;
        lockers = false;
        dismantle = false;
        incline.onClick.AddListener(incline_click);
        phone_done.onClick.AddListener(phone_click);
        lockers_done.onClick.AddListener(lockers_click);
        end_done.onClick.AddListener(end_click);
        restart.onClick.AddListener(restart_click);
        menu.onClick.AddListener(menu_click);
	}
    /// <summary>
    /// Unity calls Awake before Start whatever their order in the file, so the object is kept
    /// across scene loads before the event is created.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

	// Update is called once per frame
	void Update () {
		if(inSquare == true && fade_in < 3.0f)
        {
            fade_in = fade_in + 1f * Time.deltaTime;
            fade_start.setValue(fade_in);
        }
        if(!inSquare)
        {
            if(fade_in > 0.0f)
            {
            // Falls at half a unit per second; restart and menu set fade_in to 1 first, so the
            // fall lasts about two seconds.
            fade_in = fade_in - 0.5f * Time.deltaTime;
            fade_start.setValue(fade_in);
            }
            // The last step takes fade_in below 0, and this same frame then disables the
            // component, so Update stops running altogether.
            if(fade_in < 0.0f)
            {
                enabled = false;
            }
        }
        if(onIncline == true && fade_perc < 3.0f)
        {
            fade_perc = fade_perc + 1f * Time.deltaTime;
            fade_perc_start.setValue(fade_perc);
        }
        if(phone == true && fade_clarinet < 3.0f)
        {
            fade_clarinet = fade_clarinet + 1f * Time.deltaTime;
            fade_clarinet_start.setValue(fade_clarinet);
        }
        if(lockers == true && fade_harp < 3.0f)
        {
            fade_harp = fade_harp + 1f * Time.deltaTime;
            fade_harp_start.setValue(fade_harp);
        }
        // pile_3 is read from the assigned Animator each frame, so this layer rises whenever that
        // bool is true.
        if(place_boards.GetBool("pile_3") && fade_clarinet_2 < 3.0f)
        {
            fade_clarinet_2 = fade_clarinet_2 + 1f * Time.deltaTime;
            fade_clarinet_2_start.setValue(fade_clarinet_2);
        }
	}

    void incline_click()
    {
        onIncline = true;
    }
    void phone_click()
    {
        phone = true;
    }
    void lockers_click()
    {
        lockers = true;
    }
    void end_click()
    {
        inSquare = false;
    }
    void restart_click()
    {
        fade_in = 1.0f;
        inSquare = false;
    }
    void menu_click()
    {
        fade_in = 1.0f;
        inSquare = false;
    }
}
