/*
 * Game-wide state held by one GS instance: user data, print and bet options, scene names and the
 * draw time. It also has helpers that scale panels with iTween and toggle full screen. Awake keeps
 * the first instance in Inst and reads the print option from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GS : MonoBehaviour
{
    public static GS Inst;

    internal UserData _userData = new UserData();
    internal bool Print_V = true;
    [SerializeField] internal bool Last_10Sec_Bet = true;
    internal bool Rejoin;
    internal bool WelconAnim = true;
    internal string LastScene_name = "";
    internal string PrintDrawTime = "";
    /// <summary>
    /// DRAW_TIME is another name for PrintDrawTime; both read and write the same string.
    /// </summary>
    internal string DRAW_TIME { get { return PrintDrawTime; } set { PrintDrawTime = value; } }

    internal string GetCurrentScene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    private void Awake()
    {
        if (Inst == null)
        {
            Inst = this;
        }
        // Print_V is true when printV was never saved or was saved as 1; any other saved number
        // turns it off.
        Print_V = !PlayerPrefs.HasKey("printV") || PlayerPrefs.GetInt("printV").Equals(1);
    }

    internal void iTween_Open(GameObject panel)
    {
        iTween.ScaleTo(panel, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.3f, "easetype", iTween.EaseType.easeOutExpo));
    }

    internal void iTween_Close(GameObject panel, float time)
    {
        iTween.ScaleTo(panel, iTween.Hash("x", 0, "y", 0, "z", 0, "time", time, "easetype", iTween.EaseType.easeOutExpo));
    }

    internal void iTween_PopOpen(GameObject popup)
    {
        // The scale is set to zero first, so the popup always grows from nothing, unlike
        // iTween_Open, which scales from the panel's current size.
        popup.transform.localScale = Vector3.zero;
        iTween.ScaleTo(popup, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
    }

    internal void iTween_PopClose(GameObject popup, float time)
    {
        iTween.ScaleTo(popup, iTween.Hash("x", 0, "y", 0, "z", 0, "time", time, "easetype", iTween.EaseType.linear));
    }

    internal void FullScreen()
    {
        Screen.fullScreen = !Screen.fullScreen;
    }
}
