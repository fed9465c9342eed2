/*
 * Drives the panel for game history and reports. Opening the panel or switching tabs sends a
 * socket request, and the replies come back through GAME_HISTORY_DATA_SET or GAME_REPORT_DATA_SET.
 * Those two methods clear the old rows, build one prefab row per entry of "game_lists", and reset
 * the scroll. OpenedHistory records which tab is showing, and View, Refresh and Reprint use it to
 * choose which request to send. The two date texts start at today and are sent as the range only
 * when View is pressed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_GameInfo_Coupen : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so other scripts can reach this panel through Inst only after this
    /// component's Start has run.
    /// </summary>
    public static Spintowin_GameInfo_Coupen Inst;

   [SerializeField]
   private Text TxtFrom_CAL, Txt_To_CAL;

    [SerializeField]
    private Image BG_GAMEHISTORY, BG_GAMEREPORT;
      [SerializeField]
      private Sprite Select_HISTORY_REPORT_IMG, UN_Select_HISTORY_REPORT_IMG;
    [SerializeField]
    private GameObject PFB_GAME_HIST, PFB_GAME_REPORT;

    /// <summary>
    /// Holds every row instantiated by the two data-set methods; Destroyee_junk empties it so
    /// reloads do not pile rows on top of each other.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();

    /// <summary>
    /// CLICL_SINGLE_CLAIM sends SelectedRow_TicketID, and CLICL_REPRINT sends SelectedRow_DATA_ID
    /// on the history tab; nothing in this class assigns either one.
    /// </summary>
    public string SelectedRow_DATA_ID, SelectedRow_TicketID;
    /// <summary>
    /// True while the history tab is showing; SEE_GAME_HISTORY sets it and SEE_GAME_REPORT clears
    /// it.
    /// </summary>
    bool OpenedHistory;
    [SerializeField]private Text Txt_TicketID_Details, Txt_GameID_Details, Txt_PlaayedAmount_Details, Txt_Won_Details, Txt_Result_Details;
    [SerializeField]
    private GameObject BTN_ALLCLAIM, BTN_DETAILS, BTN_CLAIM, BTN_CENCEL;

    /// <summary>
    /// RePrintData is stored by SET_DetailsPAGE; RePrint_ReportData holds the first report row,
    /// which Reprint prints on the report tab.
    /// </summary>
    JSONObject RePrintData, RePrint_ReportData;

    [SerializeField]
    private ScrollRect Scroll_HistAndReport;
    [SerializeField]
    private RectTransform Scroll_Content;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        DateTime CurrentDATE = DateTime.Now;
       
        // Day and month are written without leading zeros, so day 5 of month 3 gives "5/3/"
        // followed by the four-digit year.
        TxtFrom_CAL.text = Txt_To_CAL.text = CurrentDATE.ToString("d/M/yyyy");
    }
    /// <summary>
    /// True zero-scales all four buttons, which is the report tab's layout. False shows only
    /// DETAILS and CENCEL, for the history tab. ALLCLAIM and CLAIM stay hidden in both cases.
    /// </summary>
    private void BUTON_HIDE(bool action)
    {
        if (action)
        {
            BTN_ALLCLAIM.transform.localScale = Vector3.zero;
            BTN_DETAILS.transform.localScale = Vector3.zero;
            BTN_CLAIM.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.zero;
        }
        else
        {
            BTN_ALLCLAIM.transform.localScale = Vector3.zero;
            BTN_DETAILS.transform.localScale = Vector3.one;
            BTN_CLAIM.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.one;
        }
        
    }
    /// <summary>
    /// Handles the history reply. Scrolling is disabled while the rows are rebuilt and is
    /// re-enabled by Scroll_START at the end.
    /// </summary>
    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int x = 0; x < data.GetField("game_lists").Count; x++)
        {
            // The parent is looked up by name on every pass; GameObject.Find only returns active
            // objects, so "Game_InfoContent" must be active.
            GameObject row = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            row.GetComponent<Spintowin_PFB_Hist_Coupen>().SET_DATA(data.GetField("game_lists")[x]);

            // Clicking the first row makes a selection exist after each load; an empty list leaves
            // no row selected.
            if (x.Equals(0))
            {
                row.GetComponent<Spintowin_PFB_Hist_Coupen>().ON_ROW_Click();
            }
        }

        Scroll_START();
    }
    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        // Reset before the loop so that an empty report leaves nothing to reprint; otherwise the
        // first row is kept.
        RePrint_ReportData = null;
        for (int x = 0; x < data.GetField("game_lists").Count; x++)
        {
            GameObject row = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            row.GetComponent<Spintowin_PFB_Report_Coupen>().SET_DATA(data.GetField("game_lists")[x]);

            if (x.Equals(0))
            {
                RePrint_ReportData = data.GetField("game_lists")[x];
            }
        }
        Scroll_START();
    }
    public void Destroyee_junk()
    {
        // The event system is cleared before the rows it may reference are destroyed.
        Spintowin_EventSystem_Coupen.Inst.EVENT_SYSTEM_CLEAR();
        for(int x=0; x < JunkList.Count; x++)
        {
            // Unity defers Destroy to the end of the frame, so the rows still exist until then,
            // although the list is emptied right away.
            Destroy(JunkList[x]);
        }
        JunkList.Clear();
    }
   private void Scroll_START()
    {
        // Moves the content back to the top before the scroll view is re-enabled.
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_HistAndReport.enabled = true;
    }
    #region BUTTOSN

    public void CLOSE_INFO_SCREEN()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        Destroyee_junk();
        // Hides the calendar as well, so it does not stay open after the panel closes.
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTween_Close(this.gameObject,0.3f);
    }
    public void OPEN_INFO_SCREEN()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        OpenedHistory = true;
        // An unfiltered request (false with empty dates) fetches the default list; the reply
        // arrives in GAME_HISTORY_DATA_SET.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY_Coupen(false,"",""));
        GS.Inst.iTween_Open(this.gameObject);
        SEE_GAME_HISTORY();
    }
    private void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.zero;
        BUTON_HIDE(false);
    }
    private void SEE_GAME_REPORT()
    {
        OpenedHistory = false;
        BG_GAMEREPORT.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEHISTORY.sprite = UN_Select_HISTORY_REPORT_IMG;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero; BUTON_HIDE(true);
    }
    public void BTN_REPORT()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_REPORT_Coupen(false,"",""));
        SEE_GAME_REPORT();
        GS.Inst.iTween_Open(this.gameObject);
    }
    //-------------------------------------------
    public void CLICK_GAME_HISTORY()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY_Coupen(false,"", ""));
        SEE_GAME_HISTORY();
    }
    public void CLICK_GAME_REPORT()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_REPORT_Coupen(false,"", ""));
        SEE_GAME_REPORT();
    }
    //-------------------------------------------
    public void CLICK_FROM_CALANDR()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        // Places the calendar at x -150 under the From field, against 116 for the To field, and
        // keeps its current y.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(x: -150, y: GameObject.Find("CalendarController").transform.localPosition.y, z: 0);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }
    public void CLICK_TO_CALANDER()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(x: 116, y: GameObject.Find("CalendarController").transform.localPosition.y, z: 0);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }
    //-------------------------------------------
    public void CLICL_VIEW()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Sends a filtered request (true) with both date texts to whichever tab is showing.
        if (OpenedHistory)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY_Coupen(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_REPORT_Coupen(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
    }
    public void CLICL_SINGLE_CLAIM()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
       SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CLAIM_Coupen(SelectedRow_TicketID));
    }
    public void CLICL_REPRINT()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // On the history tab, Reprint asks the server for the selected game's info by its ID. On
        // the report tab, it prints the stored first report row with no network call.
        if (OpenedHistory)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_SPECIFIC_INFO_Coupen(SelectedRow_DATA_ID));
        }
        else
        {
            PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData);
        }
    }
    public void CLICK_ALL_CLAIM()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_ALL_CLAIM_Coupen());
    }
    public void CLICK_REFRESH()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        if (OpenedHistory)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY_Coupen(false, "", ""));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_REPORT_Coupen(false,"", ""));
        }
        // The request above is unfiltered, so the dates are reset to today to match it.
        DateTime CurrentDATE = DateTime.Now;

        TxtFrom_CAL.text = Txt_To_CAL.text = CurrentDATE.ToString("d/M/yyyy");
    }
    public void CLICK_CENCEL_BET()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CANCEL_BET_Coupen());
    }
    #region FULLDETAILS_PIP
    public void OPEN_FULL_DETAILS()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        GS.Inst.iTween_Open(GameObject.Find("FullDetailsBox").gameObject);
    }
    public void SET_DetailsPAGE(string ticketid,string gameid,string totplayed,string result,string mainWon, JSONObject Data)
    {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        // Amounts arrive as plain strings, and the rupee sign is prefixed here.
        Txt_PlaayedAmount_Details.text ="₹"+ totplayed;
        Txt_Result_Details.text = result;
        Txt_Won_Details.text ="₹"+mainWon;
        RePrintData = Data;

    }
    public void CLOSE_DETAILS_POP()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        GS.Inst.iTween_Close(GameObject.Find("FullDetailsBox").gameObject,0.3f);
    }

    #endregion
    #endregion
}
