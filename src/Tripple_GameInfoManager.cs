/*
 * Runs the ticket history and report screen. Opening the screen or pressing a tab sends a history
 * or report request through SocketHandler. GAME_HISTORY_DATA_SET and GAME_REPORT_DATA_SET then
 * rebuild the list from a payload's game_lists array, one row prefab per entry, replacing the rows
 * tracked in JunkList. OpenedHistory is the shared mode flag: the tab methods set it, and View,
 * Refresh and Reprint read it to choose the request to send or the data to print. Ticket details
 * arrive through SET_DetailsPAGE, which also keeps the ticket payload used for reprint.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Tripple_GameInfoManager : MonoBehaviour
{
    public static Tripple_GameInfoManager Inst;
    [SerializeField] Text TxtFrom_CAL, Txt_To_CAL;
    [SerializeField] Image BG_GAMEHISTORY, BG_GAMEREPORT;
    [SerializeField] Sprite Select_HISTORY_REPORT_IMG, UN_Select_HISTORY_REPORT_IMG;
    [SerializeField] GameObject PFB_GAME_HIST, PFB_GAME_REPORT;
    /// <summary>
    /// Nothing in this class assigns these; CLICL_SINGLE_CLAIM sends SelectedRow_DATA_TicketID as
    /// it stands, so it must be set before a single claim.
    /// </summary>
    public string SelectedRow_DATA_ID, SelectedRow_DATA_TicketID;
    /// <summary>
    /// True on the history tab and false on the report tab; it stays false until OPEN_INFO_SCREEN
    /// or a tab switch runs.
    /// </summary>
    private bool OpenedHistory;

    //Single Ticket
    [SerializeField] Text Txt_TicketID_Details, Txt_GameID_Details, Txt_PlaayedAmount_Details, Txt_Won_Details, Txt_Result_Details;
    [SerializeField] GameObject BTN_ALLCLAIM, BTN_DETAILS, BTN_CLAIM, BTN_CENCEL, BTN_REPRINT;
    /// <summary>
    /// Set only by SET_DetailsPAGE and printed in history mode; the report-mode payload is the
    /// first entry of the latest report list, and an empty list leaves the previous entry in place.
    /// </summary>
    private JSONObject RePrintData;

    //RE_PRINT REPORT
    private JSONObject RePrint_ReportData;

    //SCORLL
    [SerializeField] ScrollRect Scroll_HistAndReport;
    [SerializeField] RectTransform Scroll_Content;

    List<GameObject> JunkList = new List<GameObject>();

    private void Start()
    {
        Inst = this;
        DateTime _now = DateTime.Now;
        // Both date fields start at today's local date in d/M/yyyy, which drops leading zeros on
        // day and month; CLICL_VIEW sends these texts unchanged.
        TxtFrom_CAL.text = Txt_To_CAL.text = _now.ToString(format: "d/M/yyyy");
    }
    /// <summary>
    /// False lays out the history buttons and true the report buttons. A button is hidden by
    /// scaling it to zero, so it stays active in the hierarchy.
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

        if (GS.Inst.Print_V)
            BTN_REPRINT.transform.localScale = Vector3.zero;
        else
            BTN_REPRINT.transform.localScale = Vector3.zero;
    }
    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        // Scrolling is off while the rows are rebuilt; Scroll_START resets the content position
        // and turns scrolling back on.
        Scroll_HistAndReport.enabled = false;

        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            // The parent is looked up by name for every row, and GameObject.Find returns only
            // active objects, so Game_InfoContent must be active.
            GameObject _story = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(_story);
            _story.GetComponent<PFB_Tripple_History>().SET_DATA(data.GetField("game_lists")[i]);
            // Only the first row gets ON_ROW_Click, once per load; an empty game_lists builds no
            // rows and clicks nothing.
            if (i.Equals(0))
            {
                _story.GetComponent<PFB_Tripple_History>().ON_ROW_Click();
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

            _report.GetComponent<PFB_Tripple_Report>().SET_DATA(data.GetField("game_lists")[i]);
            if (i.Equals(0))
            {
                RePrint_ReportData = data.GetField("game_lists")[i];
            }
        }

        Scroll_START();
    }
    public void Destroyee_junk()
    {
        EventSetup.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++)
        {
            // Destroy takes effect at the end of the frame, so the old rows still exist this
            // frame; clearing the list keeps them from being destroyed a second time.
            Destroy(JunkList[i]);
        }
        JunkList.Clear();
    }
    void Scroll_START()
    {
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_HistAndReport.enabled = true;
    }
    public void CLOSE_INFO_SCREEN()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        Destroyee_junk();
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTween_Close(gameObject, 0.3f);
    }
    public void OPEN_INFO_SCREEN()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        OpenedHistory = true;
        // Sends the unfiltered form, false with empty dates, while CLICL_VIEW sends true with the
        // two date texts. No loader is shown here, although the data-set methods stop it.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_GAME_HISTORY(false, "", ""));
        GS.Inst.iTween_Open(gameObject);
        SEE_GAME_HISTORY();
    }
    void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        // The headers are found by name, so they must be active; hiding one by scale rather than
        // by deactivating it keeps it findable on the next switch.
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
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_GAME_HISTORY(false, "", ""));
        SEE_GAME_HISTORY();
    }
    public void CLICK_GAME_REPORT()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_REPORT(false, "", ""));
        SEE_GAME_REPORT();
    }
    public void CLICK_FROM_CALANDR()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        // Moves the calendar to a fixed x while keeping its y, then passes the From text to
        // ShowCalendar; CLICK_TO_CALANDER does the same with another x and the To text.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }
    public void CLICK_TO_CALANDER()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }
    public void CLICL_VIEW()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Report mode applies when OpenedHistory is false; both requests carry true plus the From
        // and To texts exactly as shown on screen.
        if (!OpenedHistory)
            SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
    }
    public void CLICL_SINGLE_CLAIM()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_CLAIM_TICKET(SelectedRow_DATA_TicketID));
    }
    public void CLICL_REPRINT()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        // Report mode prints the first report entry and history mode prints the payload from the
        // last SET_DetailsPAGE; each is null until its data has been loaded.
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
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_ALL_CLAIM());
    }
    public void CLICK_REFRESH()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        if (OpenedHistory)
            SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_GAME_HISTORY(false, "", ""));
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_REPORT(false, "", ""));
    }
    public void CLICK_CENCEL_BET()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_CANCEL_BET());
    }

    //SINGLE  TIClKET
    public void OPEN_FULL_DETAILS()
    {
        Tripple_Soundmanagere.Inst.PlaySFX(0);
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
        Tripple_Soundmanagere.Inst.PlaySFX(0);
        GS.Inst.iTween_Close(GameObject.Find("FullDetailsBox").gameObject, 0.3f);
    }
}
