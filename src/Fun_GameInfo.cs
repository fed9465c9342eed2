/*
 * Drives the history/report info panel. Opening the panel or pressing a tab sends a socket request
 * whose variant depends on the current scene name. GAME_HISTORY_DATA_SET or GAME_REPORT_DATA_SET
 * then takes the reply and rebuilds the scrolling list from row prefabs. OpenedHistory records
 * which tab is showing, and the view, refresh and reprint actions follow it. Spawned rows are kept
 * in JunkList so that Destroyee_junk can remove them before each rebuild and on close. The two
 * calendar texts hold the date range sent with filtered requests.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fun_GameInfo : MonoBehaviour
{

    /// <summary>
    /// Assigned in Start, so it stays null until this component has started; if several instances
    /// start, the last one wins.
    /// </summary>
    public static Fun_GameInfo Inst;
    [SerializeField] private Text TxtFrom_CAL, Txt_To_CAL;
    [SerializeField] private Image BG_GAMEHISTORY, BG_GAMEREPORT;
    [SerializeField] private Sprite Select_HISTORY_REPORT_IMG, UN_Select_HISTORY_REPORT_IMG;
    [SerializeField] private GameObject PFB_GAME_HIST, PFB_GAME_REPORT;
    /// <summary>
    /// SelectedRow_TicketID is what CLICL_SINGLE_CLAIM sends. It is public and never assigned in
    /// this class, so a row must be selected elsewhere before claiming.
    /// </summary>
    public string SelectedRow_DATA_ID, SelectedRow_TicketID;
    /// <summary>
    /// True while the history tab is shown and false for the report tab. Only SEE_GAME_HISTORY,
    /// SEE_GAME_REPORT and OPEN_INFO_SCREEN set it.
    /// </summary>
    bool OpenedHistory;
    [SerializeField] private Text Txt_TicketID_Details, Txt_GameID_Details, Txt_PlaayedAmount_Details, Txt_Won_Details, Txt_Result_Details;
    [SerializeField] private GameObject BTN_ALLCLAIM, BTN_DETAILS, BTN_CLAIM, BTN_CENCEL;
    /// <summary>
    /// RePrintData comes from SET_DetailsPAGE and is used to reprint on the history tab.
    /// RePrint_ReportData is the first row of the latest report list and is used on the report tab.
    /// </summary>
    JSONObject RePrintData, RePrint_ReportData;
    [SerializeField] private ScrollRect Scroll_HistAndReport;
    [SerializeField] private RectTransform Scroll_Content;
    /// <summary>
    /// Rows created by the two data-set methods. They are owned here and destroyed only through
    /// Destroyee_junk.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();

    private void Start()
    {
        Inst = this;
        // Both date fields start at today, formatted day/month/year without leading zeros on day
        // or month.
        System.DateTime CuurentDate = System.DateTime.Now;
        TxtFrom_CAL.text = Txt_To_CAL.text = CuurentDate.ToString("d/M/yyyy");
    }
    #region "GAME_HISTORY"

    /// <summary>
    /// Buttons are hidden by scaling them to zero rather than deactivating them. False is the
    /// history tab: it shows details and cancel and hides all-claim and claim. True is the report
    /// tab: it hides all four.
    /// </summary>
    void BUTON_HIDE(bool action)
    {

        if (!action)
        {

            BTN_ALLCLAIM.transform.localScale = new Vector3(0f, 0f, 0f);
            BTN_DETAILS.transform.localScale = new Vector3(1f, 1f, 1f);
            BTN_CLAIM.transform.localScale = new Vector3(0f, 0f, 0f);
            BTN_CENCEL.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {

            BTN_ALLCLAIM.transform.localScale = new Vector3(0f, 0f, 0f);
            BTN_DETAILS.transform.localScale = new Vector3(0f, 0f, 0f);
            BTN_CLAIM.transform.localScale = new Vector3(0f, 0f, 0f);
            BTN_CENCEL.transform.localScale = new Vector3(0f, 0f, 0f);
        }

    }
    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        // Scrolling stays off while rows are rebuilt. Scroll_START turns it back on after moving
        // the content to the top.
        Scroll_HistAndReport.enabled = false;
        // Old rows are removed first, so switching tabs or refreshing replaces the list instead of
        // stacking a second one under it.
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            GameObject row = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            row.GetComponent<Fun_PFB_History>().SET_DATA(data.GetField("game_lists")[i]);
            // The first row's own click handler is run so the list starts with a row selected
            // without user input.
            if (i.Equals(0))
            {
                row.GetComponent<Fun_PFB_History>().ON_ROW_Click();
            }

        }
        Scroll_START();
    }
    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        // Reset before filling, so an empty report list leaves nothing to reprint from a previous
        // list.
        RePrint_ReportData = null;
        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            GameObject row = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            row.GetComponent<Fun_PFB_Report>().SET_DATA(data.GetField("game_lists")[i]);
            if (i.Equals(0))
            {

                // Report reprints always use the first row of the list, whichever row is shown.
                RePrint_ReportData = data.GetField("game_lists")[i];
            }
        }
        Scroll_START();
    }

    public void Destroyee_junk()
    {

        // The event system is cleared before the rows are destroyed and the list emptied.
        Fun_EventSystem.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++)
        {
            Destroy(JunkList[i]);
        }
        JunkList.Clear();
    }

    void Scroll_START()
    {
        // Returns the content to the top so a new list is not shown at the old scroll offset.
        Scroll_Content.anchoredPosition3D = new Vector3(0f, 0f, 0f);
        Scroll_HistAndReport.enabled = true;
    }


    public void CLOSE_INFO_SCREEN()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        // Rows are destroyed on close, so the next open starts from an empty list until the server
        // replies.
        Destroyee_junk();
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTween_Close(gameObject, 0.3f);

    }
    public void OPEN_INFO_SCREEN()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        // Set before the request goes out, so the reply is read with the history tab already
        // active.
        OpenedHistory = true;
        // Scene name picks the message: "FunTarget" uses the plain variant, "FunTarget_New" uses
        // TWO, and any other scene uses THREE. The false flag with empty dates asks without the
        // calendar range.
        if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY(false, "", ""));
        else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY_TWO(false, "", ""));
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY_THREE(false, "", ""));

        GS.Inst.iTween_Open(gameObject);

        SEE_GAME_HISTORY();
    }
    private void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        // GameObject.Find returns only active objects. Toggling the headers by scale keeps them
        // active, so they can still be found on the next tab switch.
        GameObject.Find("DetailsHeader_History").transform.localScale = new Vector3(1f, 1f, 1f);
        GameObject.Find("DetailsHeader_Report").transform.localScale = new Vector3(0f, 0f, 0f);
        BUTON_HIDE(false);
    }
    private void SEE_GAME_REPORT()
    {
        OpenedHistory = false;
        BG_GAMEREPORT.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEHISTORY.sprite = UN_Select_HISTORY_REPORT_IMG;
        GameObject.Find("DetailsHeader_Report").transform.localScale = new Vector3(1f, 1f, 1f);
        GameObject.Find("DetailsHeader_History").transform.localScale = new Vector3(0f, 0f, 0f);
        BUTON_HIDE(true);
    }

    public void CLICK_GAME_HISTORY()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        // The loader stays up until a data-set method calls Stop_Loader when the reply arrives.
        PreeLoader.Inst.Show();
        if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY(false, "", ""));
        else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY_TWO(false, "", ""));
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY_THREE(false, "", ""));
        SEE_GAME_HISTORY();
    }
    public void CLICK_GAME_REPORT()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        PreeLoader.Inst.Show();
        if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT(false, "", ""));
        else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT_TWO(false, "", ""));
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT_THREE(false, "", ""));
        SEE_GAME_REPORT();
    }
    public void CLICK_FROM_CALANDR()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        // Shifts the shared calendar sideways to sit by the From field and keeps its current y.
        // The To button uses a different x.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150f, GameObject.Find("CalendarController").transform.localPosition.y, 0f);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }
    public void CLICK_TO_CALANDER()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116f, GameObject.Find("CalendarController").transform.localPosition.y, 0f);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }
    public void CLICL_VIEW()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        PreeLoader.Inst.Show();
        // The trailing else branches belong to if (OpenedHistory), because the inner scene chain
        // ends with its own else. The dates are sent exactly as the text fields show them.
        if (OpenedHistory)
            if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
            else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY_TWO(true, TxtFrom_CAL.text, Txt_To_CAL.text));
            else
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY_THREE(true, TxtFrom_CAL.text, Txt_To_CAL.text));

        else if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT_TWO(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT_THREE(true, TxtFrom_CAL.text, Txt_To_CAL.text));


    }
    public void CLICL_SINGLE_CLAIM()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        PreeLoader.Inst.Show();
        // Claims only the ticket held in SelectedRow_TicketID, using the same scene-based choice
        // of variant.
        if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLAIM(SelectedRow_TicketID));
        else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLAIM_TWO(SelectedRow_TicketID));
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLAIM_THREE(SelectedRow_TicketID));

    }
    public void CLICL_REPRINT()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        PreeLoader.Inst.Show();
        // The report tab prints the first report row. The history tab prints whatever
        // SET_DetailsPAGE last stored.
        if (!OpenedHistory)
            PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData);
        else
            PrintingManager.Instance.GetTicketDataForPrint(RePrintData);
    }
    public void CLICK_ALL_CLAIM()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        PreeLoader.Inst.Show();
        if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_ALL_CLAIM());
        else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_ALL_CLAIM_TWO());
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_ALL_CLAIM_THREE());
    }
    public void CLICK_REFRESH()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        PreeLoader.Inst.Show();
        // Repeats the unfiltered request for the active tab, then resets both date fields to
        // today.
        if (OpenedHistory)
            if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY(false, "", ""));
            else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY_TWO(false, "", ""));
            else
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY_THREE(false, "", ""));

        else if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT(false, "", ""));
        else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT_TWO(false, "", ""));
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT_THREE(false, "", ""));

        System.DateTime CuurentDate = System.DateTime.Now;
        TxtFrom_CAL.text = Txt_To_CAL.text = CuurentDate.ToString("d/M/yyyy");
    }

    public void CLICK_CENCEL_BET()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        PreeLoader.Inst.Show();
        if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CANCEL_BET());
        else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CANCEL_BET_TWO());
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CANCEL_BET_THREE());
    }
    public void OPEN_FULL_DETAILS()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        // Looked up by name on every call, so FullDetailsBox must be active in the scene to be
        // found.
        GS.Inst.iTween_Open(GameObject.Find("FullDetailsBox").gameObject);

    }
    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject Data)
    {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        // The played and won amounts get a rupee sign prefixed. Data is kept as the source for a
        // history reprint.
        Txt_PlaayedAmount_Details.text = "₹" + totplayed;
        Txt_Result_Details.text = result;
        Txt_Won_Details.text = "₹" + mainWon;
        RePrintData = Data;
    }
    public void CLOSE_DETAILS_POP()
    {
        Lucky12_SoundManager.Inst.PlaySFX(Enum_Sound.ButtonClick);
        GS.Inst.iTween_Close(GameObject.Find("FullDetailsBox").gameObject, 0.3f);
    }
    #endregion
}
