/*
 * Drives a two-tab info panel that lists game history or report rows fetched over the socket. Each
 * button handler plays a click sound, usually shows the preloader, and sends a request. The server
 * reply comes back through GAME_HISTORY_DATA_SET or GAME_REPORT_DATA_SET, which stop the
 * preloader, rebuild the rows under Game_InfoContent and reset the scroll. The shared
 * OpenedHistory flag records the visible tab, and View, Refresh and Reprint use it to pick which
 * request or print data applies. SET_DetailsPAGE fills the details popup and keeps the row data
 * that a history reprint uses.
 */
using UnityEngine.UI;
using System;
using UnityEngine;
using System.Collections.Generic;


public class Spintowin_GameInfo_Grand : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so any code that reads it before this object's Start has run gets null.
    /// </summary>
    public static Spintowin_GameInfo_Grand Inst;

    /// <summary>
    /// Holds every row instantiated by the two data-set methods, so Destroyee_junk can remove them
    /// before a rebuild and rows from an earlier reply never pile up.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();

    [SerializeField] private Text TxtFrom_CAL;
    [SerializeField] private Text Txt_To_CAL;
    [SerializeField] private Image BG_GAMEHISTORY, BG_GAMEREPORT;
    [SerializeField] private Sprite Select_HISTORY_REPORT_IMG, UN_Select_HISTORY_REPORT_IMG;

    [SerializeField] private GameObject PFB_GAME_HIST;
    [SerializeField] private GameObject PFB_GAME_REPORT;

    public string SelectedRow_DATA_ID;
    public string SelectedRow_DATA_TicketID;
    /// <summary>
    /// True while the history tab is shown and false for the report tab; CLICL_VIEW, CLICK_REFRESH
    /// and CLICL_REPRINT branch on it.
    /// </summary>
    bool OpenedHistory;

    // BTN SET
    [SerializeField] Text Txt_TicketID_Details;
    [SerializeField] Text Txt_GameID_Details;
    [SerializeField] Text Txt_PlaayedAmount_Details;
    [SerializeField] Text Txt_Won_Details;
    [SerializeField] Text Txt_Result_Details;

    [SerializeField] GameObject BTN_ALLCLAIM;
    [SerializeField] GameObject BTN_DETAILS;
    [SerializeField] GameObject BTN_CLAIM;
    [SerializeField] GameObject BTN_CENCEL;

    /// <summary>
    /// Set only by SET_DetailsPAGE; a history reprint passes it on and is null until that method
    /// has run.
    /// </summary>
    JSONObject RePrintData;
    /// <summary>
    /// The first entry of the latest report reply, or null when that reply had no entries.
    /// </summary>
    JSONObject RePrint_ReportData;
    [SerializeField] ScrollRect Scroll_HistAndReport;
    [SerializeField] RectTransform Scroll_Content;
    void Start() {
        Inst = this;

        // The format has no leading zeros on day or month and a four-digit year. Both fields start
        // with the same value, so the default range is the current day.
        DateTime now = DateTime.Now;
        var formattedDate = now.ToString("d/M/yyyy");
        TxtFrom_CAL.text = Txt_To_CAL.text = formattedDate;
    }

    /// <summary>
    /// Buttons are hidden by scaling to zero, not by deactivating them. True hides all four (report
    /// tab). False shows only details and cancel. All-claim and claim stay hidden in both branches.
    /// </summary>
    void BUTON_HIDE(bool action) {
        if (action) {
            BTN_ALLCLAIM.transform.localScale = Vector3.zero;
            BTN_DETAILS.transform.localScale = Vector3.zero;
            BTN_CLAIM.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.zero;
        } else {
            BTN_ALLCLAIM.transform.localScale = Vector3.zero;
            BTN_DETAILS.transform.localScale = Vector3.one;
            BTN_CLAIM.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.one;
        }
    }
    public void GAME_HISTORY_DATA_SET(JSONObject data) {
        // Scrolling stays off while rows are destroyed and recreated; Scroll_START turns it back
        // on once the content has been reset.
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int i = 0; i < data.GetField("game_lists").Count; i++) {
            GameObject row = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);

            row.GetComponent<Spintowin_PFB_Hist_Grand>().SET_DATA(data.GetField("game_lists")[i]);
            // Only the first row (i equals 0) gets ON_ROW_Click. With an empty game_lists no row
            // is clicked.
            if (i.Equals(0)) {
                row.GetComponent<Spintowin_PFB_Hist_Grand>().ON_ROW_Click();
            }
        }
        Scroll_START();
    }

    public void GAME_REPORT_DATA_SET(JSONObject data) {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        // Cleared before the loop so that an empty reply does not leave the previous report's
        // first entry ready for reprint.
        RePrint_ReportData = null;
        for (int i = 0; i < data.GetField("game_lists").Count; i++) {
            GameObject row = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            row.GetComponent<Spintowin_PFB_Report_Grand>().SET_DATA(data.GetField("game_lists")[i]);
            if (i.Equals(0)) {
                RePrint_ReportData = data.GetField("game_lists")[i];
            }
        }
        Scroll_START();
    }


    void Destroyee_junk() {
        // The event system is cleared before the rows are destroyed.
        Spintowin_EventSystem_Grand.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++) {
            Destroy(JunkList[i]);
        }
        JunkList.Clear();
    }
    void Scroll_START() {
        // Moves the content back to its origin, so a new list starts at the top rather than at the
        // old scroll offset.
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_HistAndReport.enabled = true;
    }

    public void CLOSE_INFO_SCREEN() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        Destroyee_junk();
        // Also hides the calendar panel, so a picker left open does not stay over the game view
        // after the 0.3 second close tween.
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTween_Close(this.gameObject, 0.3f);
    }

    public void OPEN_INFO_SCREEN() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        OpenedHistory = true;
        // Sends the same unfiltered request as Refresh on the history tab (false and two empty
        // strings) while the panel tweens open.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_GAME_HISTORY(false, "", ""));
        GS.Inst.iTween_Open(this.gameObject);
        SEE_GAME_HISTORY();
    }

    void SEE_GAME_HISTORY() {
        OpenedHistory = true;
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;

        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.zero;

        BUTON_HIDE(false);
    }

    void SEE_GAME_REPORT() {
        OpenedHistory = false;
        BG_GAMEREPORT.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEHISTORY.sprite = UN_Select_HISTORY_REPORT_IMG;

        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;

        BUTON_HIDE(true);
    }

    public void CLICK_GAME_HISTORY() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        // The preloader shown here is stopped by the matching data-set method when the reply
        // arrives.
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_GAME_HISTORY(false, "", ""));
        SEE_GAME_HISTORY();
    }

    public void CLICK_GAME_REPORT() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_REPORT(false, "", ""));
        SEE_GAME_REPORT();
    }

    public void CLICK_FROM_CALANDR() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        // Moves the calendar horizontally to -150 and keeps its current y. ShowCalendar is given
        // the From field as its target.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150, GameObject.Find("CalendarController").transform.localPosition.y, 0); ;
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }

    public void CLICK_TO_CALANDER() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        // Same as the From button, but at x 116 and targeting the To field.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116, GameObject.Find("CalendarController").transform.localPosition.y, 0); ;
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }

    public void CLICL_VIEW() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        PreeLoader.Inst.Show();
        if (OpenedHistory == false) {
            // Passing true sends the two date field texts as the range, using whatever text they
            // hold (initially d/M/yyyy).
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        } else {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
    }

    public void CLICL_SINGLE_CLAIM() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        PreeLoader.Inst.Show();
        // SelectedRow_DATA_TicketID is public and is never assigned in this class, so its value
        // comes from elsewhere.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_CLAIM_TICKET(SelectedRow_DATA_TicketID));
    }

    public void CLICL_REPRINT() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        // When Print_V is false the click only plays the sound: no preloader and no print.
        if (GS.Inst.Print_V) {
            PreeLoader.Inst.Show();
            if (OpenedHistory == false) {
                // Report tab prints the first row of the last report reply, and the history tab
                // prints the data stored by SET_DetailsPAGE.
                PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData);
            } else {
                PrintingManager.Instance.GetTicketDataForPrint(RePrintData);
            }
        }
    }

    public void CLICK_ALL_CLAIM() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_ALL_CLAIM());
    }

    public void CLICK_REFRESH() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        PreeLoader.Inst.Show();
        if (OpenedHistory) {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_GAME_HISTORY(false, "", ""));
        } else {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_REPORT(false, "", ""));
        }
    }

    public void CLICK_CENCEL_BET() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_CANCEL_BET());
    }

    public void OPEN_FULL_DETAILS() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        // The popup is looked up by name on each call, as CLOSE_DETAILS_POP also does.
        GS.Inst.iTween_Open(GameObject.Find("FullDetailsBox").gameObject);
    }

    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject Data) {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        // The amounts are shown as received, with only the rupee sign added in front.
        Txt_PlaayedAmount_Details.text = "₹" + totplayed;
        Txt_Result_Details.text = result;
        Txt_Won_Details.text = "₹" + mainWon;
        // Keeps the row data for CLICL_REPRINT when the history tab is active.
        RePrintData = Data;
    }

    public void CLOSE_DETAILS_POP() {
        Lucky12_SoundManager.Inst.PlaySFX(Lucky12_SoundManager.SoundName.btnClick);
        GS.Inst.iTween_Close(GameObject.Find("FullDetailsBox").gameObject, 0.3f);
    }




}
