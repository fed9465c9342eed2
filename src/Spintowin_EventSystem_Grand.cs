/*
 * Holds static events that let chips and history or report rows tell each other which one was
 * picked. Each raise method checks for subscribers first, so raising an event with none does
 * nothing.
 */
using UnityEngine;

public class Spintowin_EventSystem_Grand : MonoBehaviour
{
    public static Spintowin_EventSystem_Grand Inst;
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
        {
            Game_History_Row_Selected(nameselected);
        }
    }

    public static void SELECTED_REPORT_ROW(string nameselected)
    {
        if (Game_Report_Row_Selected != null)
        {
            Game_Report_Row_Selected(nameselected);
        }

    }

    public static void SelectedBET_Card(string nameselected)
    {
        if (BetSelect_Card != null)
        {
            BetSelect_Card(nameselected);
        }
    }

    /// <summary>
    /// Drops every row subscriber at once, including enabled rows, which hear nothing until they
    /// subscribe again in OnEnable.
    /// </summary>
    public void EVENT_SYSTEM_CLEAR()
    {
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
    }
    /// <summary>
    /// Does the same for chips; EVENT_SYSTEM_CLEAR leaves BetSelect_Card untouched.
    /// </summary>
    public void BET_SYSTEM_CLEAR()
    {
        BetSelect_Card = null;
    }

}
