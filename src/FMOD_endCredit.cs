using UnityEngine;

/// <summary>
/// On start, tells the menu music object to begin fading out.
/// </summary>
public class FMOD_endCredit : MonoBehaviour {
    public GameObject end_FMOD;

    // Use this for initialization
    void Start () {
        // With fade_in false, FMOD_parameterChange lowers its parameter by 0.5 per second each
        // frame.
        end_FMOD.GetComponent<FMOD_parameterChange>().fade_in = false;

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
