/*
 * Crossfades a gatehouse music event through its "Fade_in" parameter while the player stands in
 * this trigger: the value climbs at two units per second toward 3 inside and sinks at one per
 * second toward 0 after the player leaves. Each frame of the stay also clears inSquare on the
 * FMOD_dismantle_1_start component of fullMusic, which halts that script's base fade-in while the
 * player is here.
 */
using UnityEngine;
using FMODUnity;
using FMOD.Studio;

public class FMOD_dismante_1_crossfade_gatehouse : MonoBehaviour {
    [EventRef]
    public string gatehouseSound;
    public EventInstance gatehouse;
    public ParameterInstance crossFade;
    public bool fade = false;
    public float fade_in = 0.0f;
    public GameObject fullMusic;
	// Use this for initialization
	void Start () {
        gatehouse = RuntimeManager.CreateInstance(gatehouseSound);
        gatehouse.getParameter("Fade_in", out crossFade);
        gatehouse.start();
        fade_in = 0.0f;
    }
	
	// Update is called once per frame
	void Update () {
		if(fade == true)
        {
            if(fade_in < 3.0f)
            {
                fade_in = fade_in + 2f * Time.deltaTime;
                crossFade.setValue(fade_in);
            }
        }
        if(fade == false && fade_in > 0.0f)
        {
            // From 3 the fall takes about three seconds, against one and a half seconds for the
            // rise.
            fade_in = fade_in - 1.0f * Time.deltaTime;
            crossFade.setValue(fade_in);
        }
	}

    private void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            fullMusic.GetComponent<FMOD_dismantle_1_start>().inSquare = false;
            fade = true;
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            fade = false;
        }
    }

    // The event outlives this object unless it is stopped and released when the scene unloads.
    private void OnDestroy()
    {
        gatehouse.stop(STOP_MODE.ALLOWFADEOUT);
        gatehouse.release();
    }
}
