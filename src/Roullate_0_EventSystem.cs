/*
 * Holds static events that link UI pieces by name. The raise helpers fire BetSelect_Roullate0 and
 * Game_History_Row_Selected, and the clear methods drop subscribers all at once.
 */
using UnityEngine;

public class Roullate_0_EventSystem : MonoBehaviour
{
    public static Roullate_0_EventSystem Inst;

    private void Start()
    {
        Inst = this;
    }

    #region [ EVENT FUNCTIONS ]

    public static event System.Action<string> BetSelect_Roullate0;
    public static event System.Action<string> Game_History_Row_Selected;
    public static event System.Action<string> Game_Report_Row_Selected;

    public static void SELECTED_HISTORY_ROW(string nameselected)
    {
        if (Game_History_Row_Selected != null)
            Game_History_Row_Selected(nameselected);
    }

    /// <summary>
    /// Passes the clicked chip's name to every subscribed chip. With no subscribers it does
    /// nothing.
    /// </summary>
    public static void SelectedBET_Roullate0(string nameselected)
    {
        if (BetSelect_Roullate0 != null)
            BetSelect_Roullate0(nameselected);
    }

    #endregion

    /// <summary>
    /// Drops every history and report subscriber at once.
    /// </summary>
    public void EVENT_SYSTEM_CLEAR()
    {
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
    }

    /// <summary>
    /// Clears all chip subscriptions. A chip subscribes again only when its OnEnable runs again.
    /// </summary>
    public void BET_SYSTEM_CLEAR()
    {
        BetSelect_Roullate0 = null;
    }
}
