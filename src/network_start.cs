using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Starts host mode, a server plus a local client, as soon as the scene starts.
/// </summary>
public class network_start : MonoBehaviour {

    NetworkClient myclient;
    NetworkManager mymanager;
	// Use this for initialization
	void Start () {
        mymanager = GetComponent<NetworkManager>();
        SetUpServer();
	}

    public void SetUpServer()
    {
        mymanager.StartHost();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
