/*
 * Fades an interior music event in through its "Fade_in" parameter while the player stays in this
 * trigger, and out after the player leaves, both at one unit per second between 0 and 3.
 * OnTriggerStay and OnTriggerExit only flip the crossfade flag; Update moves the value each frame,
 * and OnDestroy ends the event.
 */
using UnityEngine;
using FMODUnity;
using FMOD.Studio;

public class FMOD_dismantle_1_crossfade_interior : MonoBehaviour {
    [EventRef]
    public string interiorMusic;
    public EventInstance inside;
    public ParameterInstance fade;
    public bool crossfade = false;
    public float fade_in = 0.0f;

	// Use this for initialization
	void Start () {
        inside = RuntimeManager.CreateInstance(interiorMusic);
        inside.getParameter("Fade_in", out fade);
        inside.start();
        fade_in = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(crossfade == true)
        {
            if(fade_in < 3.0f)
            {
                fade_in = fade_in + 1f * Time.deltaTime;
                fade.setValue(fade_in);
            }
        }
        // Runs only while the value is above 0, so the last step can leave it just under 0, and
        // the fall then stops.
        if(crossfade == false && fade_in > 0.0f)
        {
            fade_in = fade_in - 1.0f * Time.deltaTime;
            fade.setValue(fade_in);
        }
	}

    private void OnTriggerStay(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            crossfade = true;
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            crossfade = false;
        }
    }

    // The event outlives this object unless it is stopped and released when the scene unloads.
    private void OnDestroy()
    {
        inside.stop(STOP_MODE.ALLOWFADEOUT);
        inside.release();
    }
}
