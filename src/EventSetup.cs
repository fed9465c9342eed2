/*
 * Static event hub where UI rows, bet buttons and timers raise string, float or plain events
 * through helper methods, and subscribers react. Each helper uses a null-conditional invoke, so
 * raising an event with no subscribers does nothing. The two clear methods drop every subscriber
 * of chosen events. EVENT_SYSTEM_NUMBER_CLEAR also drops top-box and bet selections but leaves the
 * 12-card, 16-card, spin and timer events in place.
 */
using UnityEngine;

public class EventSetup : MonoBehaviour
{

    public static EventSetup Inst;


    // Start is called before the first frame update
    void Start()
    {
        // Inst is set only in Start, so calls to the instance methods before this Start runs find
        // it null.
        Inst = this;

    }

    #region Events
    //Turn timer stop

    public static event System.Action Stop_Turn_Timer;

    //turn timer start
    public static event System.Action<float> Turn_TT_Start;

    public static event System.Action<string> BetSelected;
    public static event System.Action<string> BetSelect_12Card;
    public static event System.Action<string> BetSelect_16Card;
    public static event System.Action<string> SelectedTOPBOX;

    public static event System.Action SpinAll;

    public static event System.Action<string> Game_History_Row_Selected;
    public static event System.Action<string> Game_Report_Row_Selected;
    #endregion


    #region Clear Events
    public static void SELECTED_HISTORY_ROW(string nameselected)
    {
        Game_History_Row_Selected?.Invoke(nameselected);
    }

    public static void SELECTED_REPORT_ROW(string nameselected)
    {
        Game_Report_Row_Selected?.Invoke(nameselected);
    }

    //stop all turn  timer
    public void Stop_All_Turn_Timer()
    {
        Stop_Turn_Timer?.Invoke();
    }

    //turn timer 
    public void TURN_TIME_START(float tm)
    {
        Turn_TT_Start?.Invoke(tm);
    }

    public static void SelectedBET(string nameselected)
    {
        BetSelected?.Invoke(nameselected);
    }

    public static void SelectedBET_12Card(string nameselected)
    {
        BetSelect_12Card?.Invoke(nameselected);
    }
    public static void SelectedBET_16Card(string nameselected)
    {
        BetSelect_16Card?.Invoke(nameselected);
    }
    public static void MYSelectedTOPBOX(string nameselected)
    {
        SelectedTOPBOX?.Invoke(nameselected);
    }

    public static void _SpinALL()
    {
        SpinAll?.Invoke();
    }

    public void EVENT_SYSTEM_CLEAR()
    {
        // Assigning null inside the class removes every handler at once; a later -= from a
        // subscriber then has nothing to remove.
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
        
    }
    public void EVENT_SYSTEM_NUMBER_CLEAR()
    {
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
        SelectedTOPBOX = null;
        BetSelected = null;
    }
    #endregion
}
