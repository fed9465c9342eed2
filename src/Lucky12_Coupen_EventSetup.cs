/*
 * Provides static events that carry a selected name from history rows, report rows and 16-card bet
 * buttons to their subscribers. Each raiser checks for null, so raising with no subscribers does
 * nothing. The two clear methods drop every subscriber of their events at once, and Destroyee_junk
 * calls EVENT_SYSTEM_CLEAR before destroying rows.
 */
using System;
using UnityEngine;

public class Lucky12_Coupen_EventSetup : MonoBehaviour
{
    public static Lucky12_Coupen_EventSetup Inst;

    /// <summary>
    /// Static events outlive any instance, so subscribers stay attached until they unsubscribe or a
    /// clear method runs.
    /// </summary>
    public static event Action<string> Game_History_Row_Selected;
    public static event Action<string> Game_Report_Row_Selected;

    public static event Action<string> BetSelect_16Card;
    void Start()
    {
        Inst = this;
    }

    //--HISTORY-
    public static void SELECTED_HISTORY_ROW(string nameselected)
    {
        if (Game_History_Row_Selected != null)
        {
            Game_History_Row_Selected(nameselected);
        }
    }

    //--REPORT--
    public static void SELECTED_REPORT_ROW(string nameselected)
    {
        if (Game_Report_Row_Selected != null)
        {
            Game_Report_Row_Selected(nameselected);
        }
    }

    //--BETSELECT_16CARD--
    public static void SelectedBET_16Card(string nameselected)
    {
        if (BetSelect_16Card != null)
        {
            BetSelect_16Card(nameselected);
        }
    }

    public void EVENT_SYSTEM_CLEAR()
    {
        // Clears only the row events. BetSelect_16Card is left intact and is cleared only by
        // BET_SYSTEM_CLEAR.
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
    }
    public void BET_SYSTEM_CLEAR()
    {
        BetSelect_16Card = null;
    }
}
