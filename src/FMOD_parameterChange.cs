/*
 * Fades one FMOD event in through its "Fade_in" parameter from Start, raising pos half a unit per
 * second until it reaches 3, six seconds from 0, and keeps the object across scene loads. The play
 * button, or FMOD_endCredit at its own start, clears fade_in, after which Update lowers pos at the
 * same rate each frame.
 */
using UnityEngine;
using FMODUnity;
using FMOD.Studio;
using UnityEngine.UI;

public class FMOD_parameterChange : MonoBehaviour {
    [EventRef]
    public string selectSound;
    public EventInstance soundevent;
    public ParameterInstance parameterChange;
    public float pos;
    public bool fade_in;
    public Button play_game;
    // Use this for initialization
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
    void Start () {
        soundevent = RuntimeManager.CreateInstance(selectSound);
        soundevent.getParameter("Fade_in", out parameterChange);
        soundevent.start();
        fade_in = true;
        play_game.onClick.AddListener(OK_Click);
	}
	
	// Update is called once per frame
	void Update () {
		if(fade_in == true && pos < 3.0f)
        {
            pos = pos + 0.5f * Time.deltaTime;
            parameterChange.setValue(pos);
        }
        else if (fade_in == false)
        {
            pos = pos - 0.5f * Time.deltaTime;
            parameterChange.setValue(pos);
        }
	}
    void OK_Click()
    {
        fade_in = false;
    }
}
