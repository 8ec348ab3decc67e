/*
 * Starts a server on localhost port 7777 with a limit of ten connections as soon as the component
 * starts, using an assigned NetworkManager or one on the same object, and logs when the server
 * reports itself active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class network_start_update : NetworkBehaviour {

    public NetworkManager netManager;
    // Use this for initialization
	void Start () {
        if (!netManager)
        {
            netManager = GetComponent<NetworkManager>();
        }
        RunHost();

	}

    public void RunHost()
    {
        netManager.maxConnections = 10;
        netManager.networkPort = 7777;
        netManager.networkAddress = "localhost";
        netManager.StartServer();
        if (NetworkServer.active)
        {
            Debug.Log("Network is Active!");
        }
    }

	// Update is called once per frame
    void Update()
    {

    }


}
