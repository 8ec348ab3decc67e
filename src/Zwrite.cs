using UnityEngine;

public class Zwrite : MonoBehaviour
{
    public Material fixMat;
    public Material fixMat2;
    public Material fixMat3;


    // Use this for initialization
    void Start()
    {
        // Changes the shared material asset, so every renderer using it gets depth writing.
        fixMat.SetInt("_ZWrite", 1);
        fixMat2.SetInt("_ZWrite", 1);
        fixMat3.SetInt("_ZWrite", 1);

        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
