/*
 * Runs the game history and report screen. Buttons send requests through SocketHandler.Inst, and
 * the returned JSON is passed to GAME_HISTORY_DATA_SET or GAME_REPORT_DATA_SET. Each of those
 * stops the loader, destroys the previous rows and builds one prefab per "game_lists" entry under
 * Game_InfoContent. OpenedHistory records which tab is shown and decides what View, Refresh and
 * Reprint send or print. SET_DetailsPAGE fills the details popup and keeps that row's data for
 * reprinting.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Sorat_GameInfo : MonoBehaviour
{
    /// <summary>
    /// Every row created by the data-set methods, kept so Destroyee_junk can remove them before the
    /// list is rebuilt or the screen closes.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();
    public static Sorat_GameInfo Inst;
    #region Private Fields
    [SerializeField]
    private Text TxtFrom_CAL;
    [SerializeField]
    private Text Txt_To_CAL;
    [SerializeField]
    private Image BG_GAMEHISTORY;
    [SerializeField]
    private Image BG_GAMEREPORT;
    [SerializeField]
    private Sprite Select_HISTORY_REPORT_IMG;
    [SerializeField]
    private Sprite UN_Select_HISTORY_REPORT_IMG;
    [SerializeField]
    private GameObject PFB_GAME_HIST;
    [SerializeField]
    private GameObject PFB_GAME_REPORT;

    public string SelectedRow_DATA_ID;
    public string SelectedRow_TicketID;
    /// <summary>
    /// True on the history tab, false on the report tab; set by SEE_GAME_HISTORY and
    /// SEE_GAME_REPORT.
    /// </summary>
    private bool OpenedHistory;

    [SerializeField]
    private Text Txt_TicketID_Details;
    [SerializeField]
    private Text Txt_GameID_Details;
    [SerializeField]
    private Text Txt_PlaayedAmount_Details;
    [SerializeField]
    private Text Txt_Won_Details;
    [SerializeField]
    private Text Txt_Result_Details;

    [SerializeField]
    private GameObject BTN_ALLCLAIM;
    [SerializeField]
    private GameObject BTN_DETAILS;
    [SerializeField]
    private GameObject BTN_CLAIM;

    [SerializeField]
    private GameObject BTN_CENCEL;

    /// <summary>
    /// Set by SET_DetailsPAGE and printed on the history tab; RePrint_ReportData holds the first
    /// report row and is printed on the report tab.
    /// </summary>
    private JSONObject RePrintData;
    private JSONObject RePrint_ReportData;


    [SerializeField]
    private ScrollRect Scroll_HistAndReport;
    [SerializeField]
    private RectTransform Scroll_Content;
    #endregion


    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        System.DateTime cal = System.DateTime.Now;
        // Both date fields start at today in d/M/yyyy, with no leading zeros on day or month;
        // CLICL_VIEW sends these texts as the range.
        TxtFrom_CAL.text = Txt_To_CAL.text = cal.ToString("d/M/yyyy");
    }
    /// <summary>
    /// false shows Details and Cancel; true hides all four. All-claim and single claim are hidden
    /// in both cases.
    /// </summary>
    private void BUTON_HIDE(bool action)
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
        // Scrolling stays off while rows are rebuilt; Scroll_START turns it back on after moving
        // the content to the top.
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();

        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            GameObject HistGO = GameObject.Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(HistGO);
            HistGO.GetComponent<Sorat_PFB_Hist>().SET_DATA(data.GetField("game_lists")[i]);
            // ON_ROW_Click is invoked on the first row straight after its data is set, so one row
            // is selected as soon as the list appears.
            if (i.Equals(0))
                HistGO.GetComponent<Sorat_PFB_Hist>().ON_ROW_Click();
        }
        Scroll_START();
    }
    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        // Cleared first, so an empty report list leaves null as the data that reprint passes on.
        RePrint_ReportData = null;
        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            GameObject HistGO = GameObject.Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(HistGO);
            HistGO.GetComponent<Sorat_PFB_Report>().SET_DATA(data.GetField("game_lists")[i]);
            if (i.Equals(0))
                RePrint_ReportData = data.GetField("game_lists")[i];
        }
        Scroll_START();
    }

    private void Destroyee_junk()
    {
        // Row-selection listeners are dropped before the rows go; Unity's Destroy removes each
        // object at the end of the frame.
        Sorat_EventSystem.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++)
        {
            Destroy(JunkList[i]);
        }
        JunkList.Clear();
    }

    private void Scroll_START()
    {
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_HistAndReport.enabled = true;
    }

    public void CLOSE_INFO_SCREEN()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Destroyee_junk();
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTween_Close(this.gameObject, 0.3f);
    }

    public void OPEN_INFO_SCREEN()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        OpenedHistory = true;
        // Requests unfiltered history without showing the loader, unlike CLICK_GAME_HISTORY.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_GAME_HISTORY(false, "", ""));
        GS.Inst.iTween_Open(this.gameObject);
        SEE_GAME_HISTORY();

    }

    private void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        // The headers are hidden by scale, not deactivated, so GameObject.Find, which only finds
        // active objects, can still reach them.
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
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;
        BUTON_HIDE(true);
    }

    public void CLICK_GAME_HISTORY()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_GAME_HISTORY(false, "", ""));
        SEE_GAME_HISTORY();

    }

    public void CLICK_GAME_REPORT()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_REPORT(false, "", ""));
        SEE_GAME_REPORT();
    }
    public void CLICK_FROM_CALANDR()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        // The shared calendar panel moves to x -150 under the From field, keeping its y, before
        // binding to that text; CLICK_TO_CALANDER uses x 116.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150f, GameObject.Find("CalendarController").transform.localPosition.y, 0f);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }

    public void CLICK_TO_CALANDER()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116f, GameObject.Find("CalendarController").transform.localPosition.y, 0f);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }

    public void CLICL_VIEW()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Passing true with the two date texts requests the filtered range for whichever tab is
        // open.
        if (!OpenedHistory)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
    }

    public void CLICL_SINGLE_CLAIM()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Claims the ticket whose id is stored in SelectedRow_TicketID.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_CLAIM(SelectedRow_TicketID));
    }

    public void CLICL_REPRINT()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // The loader is shown here but not stopped in this method.
        if (!OpenedHistory)
            PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData);
        else
            PrintingManager.Instance.GetTicketDataForPrint(RePrintData);
    }
    public void CLICK_ALL_CLAIM()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_ALL_CLAIM());
        // After an all-claim, both date fields go back to today.
        System.DateTime cal = System.DateTime.Now;
        TxtFrom_CAL.text = Txt_To_CAL.text = cal.ToString("d/M/yyyy");
    }
    public void CLICK_REFRESH()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        if (OpenedHistory)
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_GAME_HISTORY(false, "", ""));
        else
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_REPORT(false, "", ""));
    }

    public void CLICK_CENCEL_BET()
    {
        //CANCEL
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_CANCEL_BET());
    }

    public void OPEN_FULL_DETAILS()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        // Found by name, so FullDetailsBox must be active when this runs.
        GS.Inst.iTween_Open(GameObject.Find("FullDetailsBox").gameObject);
    }
    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject Data)
    {

        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        // The rupee sign char plus a string concatenates: "250" becomes "₹250".
        Txt_PlaayedAmount_Details.text = '\u20B9' + totplayed;
        Txt_Result_Details.text = result;
        Txt_Won_Details.text = '\u20B9' + mainWon;
        RePrintData = Data;
    }
    public void CLOSE_DETAILS_POP()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        GS.Inst.iTween_Close(GameObject.Find("FullDetailsBox").gameObject, 0.3f);
    }
}
