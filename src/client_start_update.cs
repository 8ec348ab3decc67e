/*
 * Starts a network client toward localhost on port 7777, the port network_start_update's server
 * listens on. Update calls RunClient on the first frame; RunClient sets Clientstarted before
 * connecting, so later frames skip it and the client starts once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class client_start_update : MonoBehaviour {

    private string hostIP;
    private int hostPort;
    private bool Clientstarted = false;
    private NetworkClient netClient;
    public NetworkManager netManager;
	// Use this for initialization
    void Start()
    {
        if (!netManager)
        {
            netManager = GetComponent<NetworkManager>();
        }
    }

    public void RunClient()
    {
        Clientstarted = true;
        netClient = new NetworkClient();
        netManager.networkAddress = "localhost";
        netManager.networkPort = 7777;
        netClient = netManager.StartClient();
    }
	
	// Update is called once per frame
	void Update () {
        if (!Clientstarted)
        {
            RunClient();
        }
	}
}
