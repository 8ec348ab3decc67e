/*
 * On start, turns on depth writing for up to six assigned materials by setting their "_ZWrite"
 * property to 1.
 */
using UnityEngine;

public class Zwrite_Dismantle : MonoBehaviour
{
    public Material fixMat;
    public Material fixMat2;
    public Material fixMat3;
    public Material fixMat4;
    public Material fixMat5;
    public Material fixMat6;


    // Use this for initialization
    void Start()
    {
        fixMat.SetInt("_ZWrite", 1);
        fixMat2.SetInt("_ZWrite", 1);
		fixMat3.SetInt ("_ZWrite", 1);
		// Only the fourth material is null-checked, so it alone may be left unassigned.
		if (fixMat4 != null) fixMat4.SetInt ("_ZWrite", 1);
		fixMat5.SetInt ("_ZWrite", 1);
		fixMat6.SetInt ("_ZWrite", 1);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
