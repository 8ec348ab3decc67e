using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Once all three tasks are marked done, the scene fades to its ending and waits for OK.
/// </summary>
[Serializable]
public class WorkController_Check : MonoBehaviour
{
	public GameObject OK_end;

    public bool sign_done;

    public bool boarding_done;

    public bool papers_done;

	public Animator EndingOverlay;

    public GameObject Fade_Start_Overlay;

	public virtual void Start()
	{
		OK_end.GetComponent<Button>().onClick.AddListener(OK_Click);
	}

	public virtual void Update()
	{
		// This stays true once all three tasks are set, so the fade and the visible cursor are
		// applied again on every frame until OK plays the end.
		if (sign_done && boarding_done && papers_done && !EndingOverlay.GetBool("end"))
		{
            Fade_Start_Overlay.SetActive(true);
            EndingOverlay.SetBool("fade", true);
            Cursor.visible = true;
        }
	}

	public virtual void OK_Click()
	{
		EndingOverlay.SetBool("end", true);
        Cursor.visible = false;
    }
}
