/*
 * Runs the ticket history and report screen using the Andar Bahar requests. The open and tab
 * methods send a history or report request through SocketHandler and switch the headers and
 * buttons. GAME_HISTORY_DATA_SET and GAME_REPORT_DATA_SET rebuild the list from a payload's
 * game_lists, tracking the rows in JunkList. OpenedHistory, set by the tab methods, tells View,
 * Refresh and Reprint which request or print payload to use. SET_DetailsPAGE fills the ticket
 * details box and keeps that payload for reprint.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UB_GameInfo : MonoBehaviour
{
    public static UB_GameInfo Inst;
    [SerializeField] Text TxtFrom_CAL, Txt_To_CAL;
    [SerializeField] Image BG_GAMEHISTORY, BG_GAMEREPORT;
    [SerializeField] Sprite Select_HISTORY_REPORT_IMG, UN_Select_HISTORY_REPORT_IMG;
    [SerializeField] GameObject PFB_GAME_HIST, PFB_GAME_REPORT;
    /// <summary>
    /// Not assigned in this class; CLICL_SINGLE_CLAIM sends SelectedRow_TicketID as it stands, so
    /// it is null until something sets it.
    /// </summary>
    public string SelectedRow_DATA_ID, SelectedRow_TicketID;
    /// <summary>
    /// True for the history tab and false for the report tab; it starts out false.
    /// </summary>
    bool OpenedHistory;

    //Single Ticket
    [SerializeField] Text Txt_TicketID_Details, Txt_GameID_Details, Txt_PlaayedAmount_Details, Txt_Won_Details, Txt_Result_Details;
    [SerializeField] GameObject BTN_ALLCLAIM, BTN_DETAILS, BTN_CLAIM, BTN_CENCEL;
    private JSONObject RePrintData;

    //RE_PRINT REPORT
    private JSONObject RePrint_ReportData;


    //SCORLL
    [SerializeField] ScrollRect Scroll_HistAndReport;
    [SerializeField] RectTransform Scroll_Content;

    /// <summary>
    /// Holds the rows of the current list, which Destroyee_junk destroys before a new list is
    /// built.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();

    private void Start()
    {
        Inst = this;
        DateTime _now = DateTime.Now;
        // Both date fields start at today's local date in d/M/yyyy, without leading zeros;
        // CLICL_VIEW sends these texts as the range.
        TxtFrom_CAL.text = Txt_To_CAL.text = _now.ToString(format: "d/M/yyyy");
    }
    /// <summary>
    /// False shows the history layout and true the report layout; scaling to zero hides a button
    /// without deactivating it.
    /// </summary>
    void BUTON_HIDE(bool action)
    {
        if (!action)
        {
            //history
            BTN_ALLCLAIM.transform.localScale = Vector3.zero;
            BTN_DETAILS.transform.localScale = Vector3.one;
            BTN_CLAIM.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.one;
        }
        else
        {
            //report
            BTN_ALLCLAIM.transform.localScale = Vector3.zero;
            BTN_DETAILS.transform.localScale = Vector3.zero;
            BTN_CLAIM.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.zero;
        }
    }
    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;

        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            // Game_InfoContent is found by name for every row, so it must be active.
            GameObject _story = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(_story);
            _story.GetComponent<UB_PFB_History>().SET_DATA(data.GetField("game_lists")[i]);
            if (i.Equals(0))
            {
                // Only the first row gets ON_ROW_Click, once per load; an empty game_lists builds
                // nothing and clicks nothing.
                _story.GetComponent<UB_PFB_History>().ON_ROW_Click();
            }
        }
        Scroll_START();
    }
    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        RePrint_ReportData = null;
        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            GameObject _report = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(_report);
            _report.GetComponent<UB_PFB_Report>().SET_DATA(data.GetField("game_lists")[i]);
            if (i.Equals(0))
            {
                // This first report entry is what CLICL_REPRINT prints in report mode; an empty
                // list keeps the previous entry.
                RePrint_ReportData = data.GetField("game_lists")[i];
            }
        }
        Scroll_START();
    }
    void Destroyee_junk()
    {
        // Nulls both row-selection events so the old rows stop receiving selections before they
        // are destroyed; UB_EvenetSystem must have run its Start for Inst to be set.
        UB_EvenetSystem.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++)
        {
            Destroy(JunkList[i]);
        }
        // Destroy takes effect at the end of the frame; clearing the list stops a second Destroy
        // on the same rows.
        JunkList.Clear();
    }
    void Scroll_START()
    {
        // The content returns to zero offset before scrolling is turned back on, so a new list
        // opens at its start position.
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_HistAndReport.enabled = true;
    }
    public void CLOSE_INFO_SCREEN()
    {
        Destroyee_junk();
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTween_Close(gameObject, 0.3f);
    }
    public void OPEN_INFO_SCREEN()
    {
        OpenedHistory = true;
        // Sends the unfiltered form, false with empty dates. No loader is shown here, although the
        // data-set methods stop it.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_GAME_HISTORY(false, "", ""));
        GS.Inst.iTween_Open(gameObject);
        SEE_GAME_HISTORY();
    }
    void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        // The headers are hidden by scale rather than deactivated, because GameObject.Find would
        // not find a deactivated header on the next switch.
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.zero;
        BUTON_HIDE(action: false);
    }
    void SEE_GAME_REPORT()
    {
        OpenedHistory = false;
        BG_GAMEREPORT.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEHISTORY.sprite = UN_Select_HISTORY_REPORT_IMG;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;
        BUTON_HIDE(action: true);
    }
    public void CLICK_GAME_HISTORY()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_GAME_HISTORY(false, "", ""));
        SEE_GAME_HISTORY();
    }
    public void CLICK_GAME_REPORT()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_REPORT(false, "", ""));
        SEE_GAME_REPORT();
    }
    public void CLICK_FROM_CALANDR()
    {
        // Moves the calendar to a fixed x while keeping its y, and passes the From text to
        // ShowCalendar; the To button does the same with another x.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }
    public void CLICK_TO_CALANDER()
    {
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }
    public void CLICL_VIEW()
    {
        PreeLoader.Inst.Show();
        // Sends a filtered request: true plus the From and To texts exactly as displayed.
        if (!OpenedHistory)
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
    }
    public void CLICL_SINGLE_CLAIM()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_CLAIM(SelectedRow_TicketID));
    }
    public void CLICL_REPRINT()
    {
        PreeLoader.Inst.Show();
        // Report mode prints the first report entry and history mode prints the payload from the
        // last SET_DetailsPAGE; each is null until its data has arrived.
        if (!OpenedHistory)
        {
            PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData);
        }
        else
        {
            PrintingManager.Instance.GetTicketDataForPrint(RePrintData);
        }
    }
    public void CLICK_ALL_CLAIM()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_ALL_CLAIM());
    }
    public void CLICK_REFRESH()
    {
        PreeLoader.Inst.Show();
        if (OpenedHistory)
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_GAME_HISTORY(false, "", ""));
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_REPORT(false, "", ""));
        // Refresh also resets both date fields to today, so a View pressed right after it asks for
        // today's range.
        DateTime _now = DateTime.Now;
        TxtFrom_CAL.text = Txt_To_CAL.text = _now.ToString(format: "d/M/yyyy");
    }
    public void CLICK_CENCEL_BET()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_CANCEL_BET());
    }

    //SINGLE  TIClKET
    public void OPEN_FULL_DETAILS()
    {
        GS.Inst.iTween_Open(GameObject.Find("FullDetailsBox").gameObject);
    }
    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject Data)
    {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        // Amounts get a rupee sign prefix, so a totplayed of "50" shows as "₹50".
        Txt_PlaayedAmount_Details.text = "₹" + totplayed;
        Txt_Result_Details.text = result;
        Txt_Won_Details.text = "₹" + mainWon;

        RePrintData = Data;
    }
    public void CLOSE_DETAILS_POP()
    {
        GS.Inst.iTween_Close(GameObject.Find("FullDetailsBox").gameObject, 0.3f);
    }
}
