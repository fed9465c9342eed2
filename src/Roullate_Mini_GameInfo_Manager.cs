/*
 * Runs the game-info screen, which lists history or report rows. Buttons play a click sound, show
 * the loader and send requests through SocketHandler. The public data-set methods take a JSON
 * "game_lists" array, stop the loader, destroy the old rows, spawn one prefab per entry under
 * Game_InfoContent and reset the scroll. OpenedHistory records which tab is showing and decides
 * what View, Refresh and Reprint do. Reprint data comes either from the first report row or from
 * the details given to SET_DetailsPAGE.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Roullate_Mini_GameInfo_Manager : MonoBehaviour
{
    public static Roullate_Mini_GameInfo_Manager Inst;

    [SerializeField]
    private Text TxtFrom_CAL, Txt_To_CAL;

    [SerializeField]
    private Image BG_GAMEHISTORY, BG_GAMEREPORT;
    [SerializeField]
    private Sprite Select_HISTORY_REPORT_IMG, UN_Select_HISTORY_REPORT_IMG;

    [SerializeField]
    private GameObject PFB_GAME_HIST, PFB_GAME_REPORT;

    /// <summary>
    /// SelectedRow_TicketID is what CLICL_SINGLE_CLAIM sends as the ticket to claim.
    /// </summary>
    public string SelectedRow_DATA_ID, SelectedRow_TicketID;

    /// <summary>
    /// True while the history tab is showing, false for the report tab.
    /// </summary>
    private bool OpenedHistory;

    //TICKET Details
    [SerializeField]
    private Text Txt_TicketID_Details, Txt_GameID_Details, Txt_PlaayedAmount_Details, Txt_Won_Details, Txt_Results_Details;

    [SerializeField]
    private GameObject BTN_ALLCLAIM, BTN_DETAILS, BTN_CLAIM, BTN_CENCEL;

    /// <summary>
    /// RePrintData is set by SET_DetailsPAGE; RePrint_ReportData holds the first entry of the
    /// latest report list.
    /// </summary>
    private JSONObject RePrintData, RePrint_ReportData;

    [SerializeField]
    private ScrollRect Scroll_HistAndReport;
    [SerializeField]
    private RectTransform Scroll_Content;


    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        DateTime now = DateTime.Now;
        // Both date fields start at today's date in day/month/year form without leading zeros, and
        // they go into filtered requests unchanged.
        TxtFrom_CAL.text = Txt_To_CAL.text = now.ToString("d/M/yyyy");

    }

    /// <summary>
    /// True hides the details and cancel buttons by scaling them to 0, and false shows them; only
    /// the report tab hides them.
    /// </summary>
    private void BUTON_HIDE(bool action)
    {
        if (!action)
        {
            BTN_DETAILS.transform.localScale = Vector3.one;
            BTN_CENCEL.transform.localScale = Vector3.one;
        }
        else
        {
            BTN_DETAILS.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Every spawned row, kept so the next data set or closing the screen can destroy it.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();
    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        // Scrolling stays off while rows are rebuilt, and Scroll_START turns it back on after
        // moving the content back to the origin.
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            var row = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            row.GetComponent<Roullate_Mini_PFB_History>().SET_DATA(data.GetField("game_lists")[i]);
            if (i.Equals(0))
            {
                row.GetComponent<Roullate_Mini_PFB_History>().ON_ROW_Click();
            }
        }
        Scroll_START();
    }

    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        // Cleared first, so an empty list leaves no reprint data from an earlier report.
        RePrint_ReportData = null;
        for (int i = 0; i < data.GetField("game_lists").Count; i++)
        {
            var row = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(row);
            row.GetComponent<Roullate_Mini_PFB_Report>().SET_DATA(data.GetField("game_lists")[i]);
            if (i.Equals(0))
            {
                RePrint_ReportData = data.GetField("game_lists")[i];
            }
        }
        Scroll_START();
    }

    private void Destroyee_junk()
    {
        // Setting the row-selection events to null drops the handlers before the rows are
        // destroyed.
        Roullate_Mini_EventSystem.Inst.EVENT_SYSTEM_CLEAR();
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
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        Destroyee_junk();
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTween_Close(gameObject, 0.3f);
    }

    public void OPEN_INFO_SCREEN()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        OpenedHistory = true;
        // Opening always shows the history tab and requests an unfiltered history.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_MINI_GAME_HISTORY(false, "", ""));
        GS.Inst.iTween_Open(gameObject);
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
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;
        BUTON_HIDE(true);
    }

    public void CLICK_GAME_HISTORY()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_MINI_GAME_HISTORY(false, "", ""));
        SEE_GAME_HISTORY();
    }

    public void CLICK_GAME_REPORT()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_MINI_REPORT(false, "", ""));
        SEE_GAME_REPORT();
    }

    public void CLICK_FROM_CALANDR()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        // Places the shared calendar at x -150 under the From field, keeping its y, and binds the
        // picked date to that Text; the To button uses x 116.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);

    }
    public void CLICK_TO_CALANDER()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }

    public void CLICL_VIEW()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();

        // View sends the two date texts with true to whichever tab is active, where the tab
        // buttons send false and empty strings.
        if (!OpenedHistory)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_MINI_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_MINI_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        }

    }

    public void CLICL_SINGLE_CLAIM()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();

        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_MINI_CLAIM(SelectedRow_TicketID));
    }

    public void CLICL_REPRINT()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // The report tab reprints the first row of the latest report, and the history tab reprints
        // the data last given to SET_DetailsPAGE; either stays null until that data has been set.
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
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_MINI_ALL_CLAIM());
    }

    /// <summary>
    /// Reloads the active tab without a date filter.
    /// </summary>
    public void CLICK_REFRESH()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        if (OpenedHistory)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_MINI_GAME_HISTORY(false, "", ""));
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_MINI_REPORT(false, "", ""));
        }

    }

    public void CLICK_CENCEL_BET()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_MINI_CANCEL_BET());
    }

    public void OPEN_FULL_DETAILS()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        GS.Inst.iTween_Open(GameObject.Find("FullDetailsBox").gameObject);
    }

    /// <summary>
    /// Fills the ticket detail texts, prefixes the played and won amounts with a currency sign, and
    /// keeps Data for reprinting.
    /// </summary>
    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string mainWon, string result, JSONObject Data)
    {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        Txt_PlaayedAmount_Details.text = "₹" + totplayed;
        Txt_Results_Details.text = result;
        Txt_Won_Details.text = "₹" + mainWon;
        RePrintData = Data;
    }

    public void CLOSE_DETAILS_POP()
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(0);
        GS.Inst.iTween_Close(GameObject.Find("FullDetailsBox").gameObject, 0.3f);
    }



}
