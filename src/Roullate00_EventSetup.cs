/*
 * Holds static string events that let chip buttons and history rows broadcast a selection by name.
 * The raisers check for null, so firing an event with no listeners does nothing. The clear methods
 * drop every listener at once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Roullate00_EventSetup : MonoBehaviour
{
    public static Roullate00_EventSetup Inst;
    public static event System.Action<string> BetSelect_Roullate00;

    public static event System.Action<string> Game_History_Row_Selected;
    public static event System.Action<string> Game_Report_Row_Selected;


    private void Start()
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


    public static void SelectedBET_Roullate00(string nameselected)
    {
        if (BetSelect_Roullate00 != null)
        {
            BetSelect_Roullate00(nameselected);
        }
    }

    public void EVENT_SYSTEM_CLEAR()
    {
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
    }

    public void BET_SYSTEM_CLEAR()
    {
        // Drops every chip subscription; chips subscribe again only in their OnEnable.
        BetSelect_Roullate00 = null;
    }
}
