/*
 * Runs a roulette info panel with a history tab and a report tab. Most button handlers play a
 * sound, show PreeLoader and send a request through SocketHandler. Replies come back through
 * GAME_HISTORY_DATA_SET or GAME_REPORT_DATA_SET, which destroy the previous rows, stop the loader,
 * build prefab rows under "Game_InfoContent" and move the scroll back to the top. OpenedHistory is
 * set when a tab is shown and decides which request View, Refresh and Reprint send. Reprint uses
 * either the data passed to SET_DetailsPAGE or the first report row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class Roullate00_GameInfo_Manager : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it stays null until this object's Start has run.
    /// </summary>
    public static Roullate00_GameInfo_Manager Inst;

    [SerializeField] Text TxtFrom_CAL;
    [SerializeField] Text Txt_To_CAL;

    [SerializeField] Image BG_GAMEHISTORY;
    [SerializeField] Image BG_GAMEREPORT;
    [SerializeField] Sprite Select_HISTORY_REPORT_IMG;
    [SerializeField] Sprite UN_Select_HISTORY_REPORT_IMG;

    [SerializeField] GameObject PFB_GAME_HIST;
    [SerializeField] GameObject PFB_GAME_REPORT;

    public string SelectedRow_DATA_ID;
    /// <summary>
    /// Read by CLICL_SINGLE_CLAIM as the claim argument; nothing in this class assigns it.
    /// </summary>
    public string SelectedRow_TicketID;

    /// <summary>
    /// True while the history tab is shown and false for the report tab.
    /// </summary>
    bool OpenedHistory;

    [SerializeField] Text Txt_TicketID_Details;
    [SerializeField] Text Txt_GameID_Details;
    [SerializeField] Text Txt_PlaayedAmount_Details;
    [SerializeField] Text Txt_Won_Details;
    [SerializeField] Text Txt_Results_Details;

    [SerializeField] GameObject BTN_ALLCLAIM;
    [SerializeField] GameObject BTN_DETAILS;
    [SerializeField] GameObject BTN_CLAIM;
    [SerializeField] GameObject BTN_CENCEL;

    /// <summary>
    /// History data for reprint, stored by SET_DetailsPAGE.
    /// </summary>
    JSONObject RePrintData;
    /// <summary>
    /// First row of the latest report list, or null when that list was empty.
    /// </summary>
    JSONObject RePrint_ReportData;

    [SerializeField] ScrollRect Scroll_HistAndReport;
    [SerializeField] RectTransform Scroll_Content;
    /// <summary>
    /// Rows made by the latest data set; they are destroyed on the next set or when the panel
    /// closes.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();

    void Start()
    {
        Inst = this;
        DateTime theTime = DateTime.Now;
        // "d/M/yyyy" writes day and month without leading zeros. CLICL_VIEW sends these texts
        // unchanged as the date range.
        TxtFrom_CAL.text = Txt_To_CAL.text = theTime.ToString("d/M/yyyy");
    }

    /// <summary>
    /// With false, details and cancel show while both claim buttons hide; true hides all four.
    /// Buttons are hidden by zero scale, so they stay active.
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

    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        // Scrolling stays off while rows are rebuilt; Scroll_START turns it back on after
        // resetting the position.
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int i = 0; i < data["game_lists"].Count; i++)
        {
            GameObject row = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            row.GetComponent<Roullate00_PFB_History>().SET_DATA(data["game_lists"][i]);

            // Clicks the first row from code so a row starts selected; an empty list leaves the
            // earlier selection as it was.
            if (i.Equals(0)) { row.GetComponent<Roullate00_PFB_History>().ON_ROW_Click(); }
        }

        Scroll_START();
    }

    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        // Cleared first so an empty report leaves nothing to reprint instead of old data.
        RePrint_ReportData = null;
        for (int i = 0; i < data["game_lists"].Count; i++)
        {
            GameObject row = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            row.GetComponent<Roullate00_PFB_Report>().SET_DATA(data["game_lists"][i]);

            if (i.Equals(0)) { RePrint_ReportData = data["game_lists"][i]; }
        }

        Scroll_START();
    }

    void Destroyee_junk()
    {
        Roullate00_EventSetup.Inst.EVENT_SYSTEM_CLEAR();
        // Clearing the list after destroying stops the next pass from destroying the same objects
        // again.
        for (int i = 0; i < JunkList.Count; i++) { Destroy(JunkList[i]); }
        JunkList.Clear();
    }

    /// <summary>
    /// Zero anchored position puts the content back at the top of the list.
    /// </summary>
    void Scroll_START() { Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0); Scroll_HistAndReport.enabled = true; }

    public void CLOSE_INFO_SCREEN()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        Destroyee_junk();
        // Hides the calendar so it does not stay open after the panel closes.
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTween_Close(this.gameObject, 0.3f);
    }

    public void OPEN_INFO_SCREEN()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        OpenedHistory = true;
        // Opening always asks for unfiltered history (false and empty dates) and switches to the
        // history tab, without showing PreeLoader.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_GAME_HISTORY(false,"",""));
        GS.Inst.iTween_Open(this.gameObject);
        SEE_GAME_HISTORY();
    }

    void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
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

    public void CLICK_GAME_HISTORY()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_GAME_HISTORY(false, "",""));
        SEE_GAME_HISTORY();
    }

    public void CLICK_GAME_REPORT()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_REPORT(false, "", ""));
        SEE_GAME_REPORT();
    }

    public void CLICK_FROM_CALANDR()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        // Moves the calendar to x -150 near the "from" field, keeps its y, and sends the picked
        // date into TxtFrom_CAL.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }

    public void CLICK_TO_CALANDER()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        // Same as the "from" picker, but at x 116 and writing into Txt_To_CAL.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }

    public void CLICL_VIEW()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // The true flag plus both calendar texts asks for a date range; OpenedHistory picks report
        // or history.
        if (!OpenedHistory) { SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_REPORT(true,TxtFrom_CAL.text,Txt_To_CAL.text)); }
        else { SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_GAME_HISTORY(true,TxtFrom_CAL.text,Txt_To_CAL.text)); }
    }

    public void CLICL_SINGLE_CLAIM()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_CLAIM_TICKET(SelectedRow_TicketID));
    }

    public void CLICL_REPRINT()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // A report reprint uses the first row of the last report list; a history reprint uses the
        // row data given to SET_DetailsPAGE.
        if (!OpenedHistory) { PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData); }
        else { PrintingManager.Instance.GetTicketDataForPrint(RePrintData); }
    }

    public void CLICK_ALL_CLAIM()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_ALL_CLAIM());
    }

    public void CLICK_REFRESH()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        if (OpenedHistory) { SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_GAME_HISTORY(false, "", "")); }
        else { SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_REPORT(false, "", "")); }
        // After an unfiltered refresh, both date fields reset to today so they match what was
        // asked for.
        DateTime theTime = DateTime.Now;
        TxtFrom_CAL.text = Txt_To_CAL.text = theTime.ToString("d/M/yyyy");
    }

    public void CLICK_CENCEL_BET()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_CANCEL_BET());
    }

    public void OPEN_FULL_DETAILS()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        GS.Inst.iTween_Open(GameObject.Find("FullDetailsBox").gameObject);
    }

    public void SET_DetailsPAGE(string ticketid,string gameid,string totplayed,string mainWon,string result,JSONObject Data)
    {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        // Amounts are shown as given, with a rupee sign in front and no number formatting.
        Txt_PlaayedAmount_Details.text = "₹" + totplayed;
        Txt_Results_Details.text = result;
        Txt_Won_Details.text = "₹" + mainWon;
        RePrintData = Data;
    }

    public void CLOSE_DETAILS_POP()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        GS.Inst.iTween_Close(GameObject.Find("FullDetailsBox").gameObject, 0.3f);
    }
}
