/*
 * Drives an info panel with two modes, game history and game report, and the flag OpenedHistory
 * records which one is active. A user action plays a sound, usually shows the preloader, and sends
 * a socket request built by SocketEventManager. The server's reply arrives at
 * GAME_HISTORY_DATA_SET or GAME_REPORT_DATA_SET. Each of these destroys the previous rows, stops
 * the loader, creates one prefab row per "game_lists" entry under "Game_InfoContent", and resets
 * the scroll. The two date texts start at today's date and become the range sent by View, while
 * Refresh clears any range. Created rows are kept in JunkList so that a new load or closing the
 * panel can destroy them.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Lucky12_Couopen_GameInfo_Manager : MonoBehaviour
{
    /// <summary>
    /// Set only in Start, so before this object's Start runs it holds null or the last instance
    /// that started.
    /// </summary>
    public static Lucky12_Couopen_GameInfo_Manager Inst;
    /// <summary>
    /// Date range texts. Start and CLICK_REFRESH set both to today in "d/M/yyyy" format (no leading
    /// zeros, four-digit year), and CLICL_VIEW sends them as they stand.
    /// </summary>
    [SerializeField] Text TxtFrom_CAL, Txt_To_CAL;
    [SerializeField] Image BG_GAMEHISTORY, BG_GAMEREPORT;
    /// <summary>
    /// These two sprites are swapped between the history and report tab backgrounds to mark the
    /// selected tab.
    /// </summary>
    [SerializeField] Sprite Select_HISTORY_REPORT_IMG, UN_Select_HISTORY_REPORT_IMG;
    [SerializeField] GameObject PFB_GAME_HIST, PFB_GAME_REPORT;
    /// <summary>
    /// SelectedRow_DATA_ID is read by CLICL_REPRINT in history mode, and SelectedRow_TicketID is
    /// read by CLICL_SINGLE_CLAIM.
    /// </summary>
    public string SelectedRow_DATA_ID, SelectedRow_TicketID;
    /// <summary>
    /// True means history mode and false means report mode. It picks which request CLICL_VIEW,
    /// CLICK_REFRESH and CLICL_REPRINT send.
    /// </summary>
    bool OpenedHistory;

    [SerializeField] Text Txt_Result, Txt_TicketID_Details, Txt_GameID_Details, Txt_PlaayedAmount_Details, Txt_Won_Details;
    [SerializeField] GameObject BTN_ALLCLAIM, BTN_DETAILS, BTN_CLAIM, BTN_CENCEL;
    /// <summary>
    /// RePrint_ReportData holds the first entry of the last report list and is what report-mode
    /// reprint prints. It is null when that list was empty.
    /// </summary>
    JSONObject RePrintData, RePrint_ReportData;
    //========= | SCROLLING FIX | =========
    [SerializeField] ScrollRect Scroll_HistAndReport;
    [SerializeField] RectTransform Scroll_Content;
    /// <summary>
    /// Holds every row created by the two DATA_SET methods so Destroyee_junk can remove them.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();

    private void Start()
    {
        Inst = this;
        System.DateTime today = System.DateTime.Now;
        TxtFrom_CAL.text = Txt_To_CAL.text = today.ToString("d/M/yyyy");
    }

    /// <summary>
    /// With false (history mode) this shows Details and Cancel and hides All Claim and Claim. With
    /// true (report mode) it hides all four. Hiding uses scale zero, so the objects stay active.
    /// </summary>
    void BUTON_HIDE(bool action)
    {
        if (!action)
        {
            BTN_ALLCLAIM.transform.localScale = Vector3.zero;
            BTN_DETAILS.transform.localScale = Vector3.one;

            BTN_CLAIM.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.one;
        }
        else
        {
            BTN_ALLCLAIM.transform.localScale = Vector3.zero;
            BTN_DETAILS.transform.localScale = Vector3.zero;

            BTN_CLAIM.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.zero;
        }
    }
    //||  <--          SERVER JSON DATA SETTINGS        -->   ||
    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        // The scroll is disabled while rows are rebuilt. Scroll_START turns it back on after the
        // content position is reset.
        Scroll_HistAndReport.enabled = false;
        // Old rows and their row-selection subscribers are removed before the new rows are added.
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        // An empty "game_lists" array leaves the panel with no rows.
        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            // The parent is looked up by name on each iteration. GameObject.Find only returns
            // active objects, so "Game_InfoContent" must be active.
            GameObject row = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);

            row.GetComponent<PFB_12INFO_Coupen_HISTORY>().SET_DATA(data.GetField("game_lists")[i]);
            // Only the row at index 0 gets ON_ROW_Click, as if the user had clicked it.
            if (i.Equals(0)) row.GetComponent<PFB_12INFO_Coupen_HISTORY>().ON_ROW_Click();
        }
        Scroll_START();
    }
    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        // Resetting this first means an empty report leaves null here rather than the previous
        // list's first entry.
        RePrint_ReportData = null;
        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            GameObject row = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);

            row.GetComponent<PFB_12ReportList_Coupen>().SET_DATA(data.GetField("game_lists")[i]);
            // Only index 0 is kept, so a reprint prints the first report entry.
            if (i.Equals(0)) RePrint_ReportData = data.GetField("game_lists")[i];
        }
        Scroll_START();
    }

    //=======| SYSTEM DESTROY AFTER USE|=========
    public void Destroyee_junk()
    {
        // This sets the history and report row events to null, dropping all their subscribers
        // before the rows are destroyed.
        Lucky12_Coupen_EventSetup.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++)
        {
            Destroy(JunkList[i]);
        }
        // The list is emptied after destroying so it never keeps references to destroyed rows.
        JunkList.Clear();
    }

    //<<<<<<<|| SCROLLING FIX >>>>>>>>
    void Scroll_START()
    {
        // Moves the content back to anchored position zero, so each new list starts at its origin.
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_HistAndReport.enabled = true;
    }

    //========||=========| INFO BOARD QUICK CONTROLLER |=========||===========
    //--CLOSE_BUTTON-
    public void CLOSE_INFO_SCREEN()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        Destroyee_junk();
        // Also hides the calendar panel in case a date picker was left open.
        CalendarController.Inst._calendarPanel.SetActive(false);
        // Tweens the panel closed over 0.3 seconds.
        GS.Inst.iTween_Close(gameObject, .3f);
    }
    //--OPEN INFO BOARD--
    public void OPEN_INFO_SCREEN()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        OpenedHistory = true;
        // An unfiltered history request, with false and empty dates. No preloader is shown here,
        // but GAME_HISTORY_DATA_SET stops it anyway.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_GAME_HISTORY(false, "", ""));
        GS.Inst.iTween_Open(gameObject);
        SEE_GAME_HISTORY();
    }
    void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        // The headers are found by name, so both must be active. They are toggled by scale rather
        // than by SetActive, which keeps them findable.
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.zero;
        BUTON_HIDE(false);
    }
    void SEE_GAME_REPORT()
    {
        OpenedHistory = false;
        BG_GAMEREPORT.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEHISTORY.sprite = UN_Select_HISTORY_REPORT_IMG;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;
        BUTON_HIDE(true);
    }
    //--BUTTON SELECTION IMAGE CHANGER--
    public void BTN_REPORT()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_REPORT(false, "", ""));
        SEE_GAME_REPORT();
        GS.Inst.iTween_Open(gameObject);
    }
    public void CLICK_GAME_HISTORY()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_GAME_HISTORY(false, "", ""));
        SEE_GAME_HISTORY();
    }
    public void CLICK_GAME_REPORT()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_REPORT(false, "", ""));
        SEE_GAME_REPORT();
    }
    //--CALENDAR--
    public void CLICK_FROM_CALANDR()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        // Places the calendar at x = -150, under the From field, and keeps its current y.
        // CLICK_TO_CALANDER uses x = 116 for the To field.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }
    public void CLICK_TO_CALANDER()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }
    public void CLICL_VIEW()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Sends the request for the current mode with true and the two date texts as the range.
        if (!OpenedHistory)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
    }
    //--POP BUTTON FUNCTION--
    public void CLICL_SINGLE_CLAIM()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Claims the selected row using SelectedRow_TicketID.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_CLAIM(SelectedRow_TicketID));
    }
    public void CLICL_REPRINT()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Report mode prints locally from RePrint_ReportData. History mode asks the server for the
        // selected game's details by SelectedRow_DATA_ID.
        if (!OpenedHistory)
        {
            PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData);
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_GAME_SPECIFIC_INFO(SelectedRow_DATA_ID));
        }
    }
    public void CLICK_ALL_CLAIM()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_ALL_CLAIM());
    }
    public void CLICK_REFRESH()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Re-requests the current mode without a date filter, then resets both date texts to today
        // so they match.
        if (OpenedHistory)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_GAME_HISTORY(false, "", ""));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_REPORT(false, "", ""));
        }

        System.DateTime today = System.DateTime.Now;
        TxtFrom_CAL.text = Txt_To_CAL.text = today.ToString("d/M/yyyy");
    }
    public void CLICK_CENCEL_BET()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_CANCEL_BET());
    }
    public void OPEN_FULL_DETAILS()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        // "FullDetailsBox" is found by name, so it must be active when this runs.
        GS.Inst.iTween_Open(GameObject.Find("FullDetailsBox").gameObject);
    }

    //--BIG BILLING DETAILS--
    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject Data)
    {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        Txt_PlaayedAmount_Details.text = "₹" + totplayed;
        Txt_Result.text = result;
        Txt_Won_Details.text = "₹" + mainWon;
        RePrintData = Data;
    }
    public void CLOSE_DETAILS_POP()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        GS.Inst.iTween_Close(GameObject.Find("FullDetailsBox").gameObject, .3f);
    }
}
