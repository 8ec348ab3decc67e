/*
 * Shows three server-synchronized integers: the SyncVar attribute has the server's values
 * replicated to clients, and Update copies each into its Text label every frame.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class network_var_receive : NetworkBehaviour {

    [SyncVar]
    public int network_rom;
    [SyncVar]
    public int network_sus;
    [SyncVar]
    public int network_prag;

    public Text showRom;
    public Text showSus;
    public Text showPrag;
	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        showRom.text = network_rom.ToString();
        showSus.text = network_sus.ToString();
        showPrag.text = network_prag.ToString();
	}
}
