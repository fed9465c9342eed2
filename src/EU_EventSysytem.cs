/*
 * Holds static string events for chip selection and for history or report row selection. The raise
 * methods pass a name to every subscriber and do nothing when none is attached.
 */
using UnityEngine;
public class EU_EventSysytem : MonoBehaviour
{
    // Event Setups
    public static EU_EventSysytem Inst;
    #region BET_System
    public static event System.Action<string> BetSelect_Roullate0;
    #endregion
    #region History System
    public static event System.Action<string> Game_History_Row_Selected;
    #endregion
    #region Event
    public static event System.Action<string> Game_Report_Row_Selected;
    #endregion

    private void Start()
    {
        Inst = this;
    }
    #region History System
    public static void SELECTED_HISTORY_ROW(string nameselected)
    {
       
        if (Game_History_Row_Selected != null)
        {
            Game_History_Row_Selected(nameselected);
        }
    }
    public static void SelectedBET_Roullate0(string nameselected)
    {

        if (BetSelect_Roullate0 != null)
        {
            BetSelect_Roullate0(nameselected);
        }
    }
    #endregion
    /// <summary>
    /// Setting the events to null drops every subscriber at once; any listener that wants later
    /// notices has to subscribe again.
    /// </summary>
    public void EVENT_SYSTEM_CLEAR()
    {
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
    }
    public void BET_SYSTEM_CLEAR()
    {
        // Chips subscribe only in OnEnable, so after this a chip hears selections again only once
        // it is disabled and re-enabled.
        BetSelect_Roullate0 = null;
    }
}
