/*
 * Carries string keys between components through static events for history rows, report rows and
 * bet buttons. Each raise method checks for null, so raising with no subscribers does nothing. The
 * clear methods null the events, dropping every subscriber at once, and they are reached through
 * Inst, which is set in Start.
 */
using System;
using UnityEngine;

public class Spintowin_EventSystem : MonoBehaviour {
    public static Spintowin_EventSystem Inst;
    void Start()
    {
        Inst = this;
    }
    public static event Action<string> Game_History_Row_Selected;
    public static void SELECTED_HISTORY_ROW(string nameselected)
    {
        if (Game_History_Row_Selected != null)
        { Game_History_Row_Selected(nameselected); }
    }
    
   public static event Action<string> Game_Report_Row_Selected;
    public static void SELECTED_REPORT_ROW(string nameselected)
    {
        if (Game_Report_Row_Selected != null)
        { Game_Report_Row_Selected(nameselected); }
    }

    public static event Action<string> BetSelect_Card;
    public static void SelectedBET_Card(string nameselected)
    {
        if (BetSelect_Card != null)
        { BetSelect_Card(nameselected); }
    }

    /// <summary>
    /// Called from SpinToWin_Account.Destroyee_junk before the rows are rebuilt. It leaves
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
