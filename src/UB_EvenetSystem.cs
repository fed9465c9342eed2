/*
 * Static events connect history rows, report rows and bet boxes; each raise method does nothing
 * when no one is subscribed.
 */
using System;
using UnityEngine;

public class UB_EvenetSystem : MonoBehaviour
{
    public static UB_EvenetSystem Inst;
    public static event Action<string> Game_History_Row_Selected;
    public static event Action<string> Game_Report_Row_Selected;
    public static event Action<string> BetSelect_Card;
    // Start is called before the first frame update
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
    /// These instance methods set static events to null, which drops every subscriber at once; a
    /// subscriber must add itself again, as the bet boxes do in OnEnable, to receive later raises.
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
