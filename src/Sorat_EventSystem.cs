/*
 * Relays selection by name through three static string events, for history rows, report rows and
 * bet chips. Each raise method calls its event only when it has subscribers. The two clear methods
 * drop every subscriber by setting the events to null.
 */
using UnityEngine;

public class Sorat_EventSystem : MonoBehaviour
{
    public static Sorat_EventSystem Inst;

    public static event System.Action<string> Game_History_Row_Selected;
    public static event System.Action<string> Game_Report_Row_Selected;
    public static event System.Action<string> BetSelect_Card;


    void Start()
    {
        Inst = this;
    }

    public static void SELECTED_HISTORY_ROW(string nameselected)
    {
        if (Game_History_Row_Selected != null)
            Game_History_Row_Selected(nameselected);
    }
    public static void SELECTED_REPORT_ROW(string nameselected)
    {
        if (Game_Report_Row_Selected != null)
            Game_Report_Row_Selected(nameselected);
    }

    public static void SelectedBET_Card(string nameselected)
    {
        if (BetSelect_Card != null)
            BetSelect_Card(nameselected);
    }

    /// <summary>
    /// Sorat_GameInfo.Destroyee_junk calls this before destroying its rows; it leaves
    /// BetSelect_Card untouched.
    /// </summary>
    public void EVENT_SYSTEM_CLEAR()
    {
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
    }
    public void BET_SYSTEM_CLEAR()
    {
        BetSelect_Card = null;
    }
}
