/*
 * Runs the account screen: date pickers, a history list and a summary panel. Opening the screen or
 * pressing View sends a history request for the chosen date range. GAME_HISTORY_DATA_SET takes the
 * history JSON, zeroes the totals, destroys the old rows, and creates one SpinToWin_PFB_Account
 * per record, with each row adding into the Total fields. It then appends a summary row and fills
 * the panel. The Counter Account and Net To Pay buttons switch the labels, and SET_VIEW_DATA_PAGE
 * picks its calculation by reading one of those labels back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class SpinToWin_Account : MonoBehaviour
{
    public static SpinToWin_Account Inst;
    [ SerializeField]private Text TxtFrom_CAL;
    [ SerializeField]private Text Txt_To_CAL;
    [SerializeField] private GameObject PFB_Account;
    /// <summary>
    /// These fields are written by SpinToWin_PFB_Account.ON_ROW_Click, and CLICL_REPRINT reads the
    /// ticket id.
    /// </summary>
    public string SelectedRow_DATA_ID;
    public string SeletcedRow_TicketID;
    public string SelectedRow_Play;
    public string SelectedRow_Win;
    public string SelectedRow_Point;
    [SerializeField] private ScrollRect Scroll_Hist;
    [SerializeField] private RectTransform Scroll_Content;
    string dateAndTime;
    /// <summary>
    /// Holds every row created for the current list so that Destroyee_junk can remove them.
    /// </summary>
    List<GameObject> JunkList = new List<GameObject>();
    public Image IMG_CounterAccount;
    public Image IMG_NetToPay;
    [Header("<< Left View >>")]
    [ SerializeField]private Text Txt_View_FromDate;
    [SerializeField] private Text Lbl_View_NetToPay_CounterSale;
    [ SerializeField]private Text Txt_View_ToDate;
    [ SerializeField]private Text Txt_View_RCode;
    [ SerializeField]private Text Txt_View_Play;
    [ SerializeField]private Text Txt_View_Win;
    [ SerializeField]private Text Txt_View_OutStand;
    [ SerializeField]private Text Lbl_View_OutStand;
    [ SerializeField]private Text Txt_View_ServerTimeDate;
    [ SerializeField]private Text Lbl_View_Commission;
    [ SerializeField]private Text Lbl_View_OperatorBonus;
    [ SerializeField]private Text Txt_View_Commission;
    [ SerializeField]private Text Txt_View_OperatorBonus;
    [Header("<<< TotalCount >>>")]
    public int TotalPlay;
    public int TotalLoss;
    public int TotalWin;
    public int TotalPoint;
    void Start()
    {
        Inst = this;
        DateTime _datetime = DateTime.Now;
        dateAndTime = _datetime.ToString();    
        String Y = _datetime.Year.ToString();
        String M = _datetime.Month.ToString();
        String D = _datetime.Day.ToString();
        // The date is built as day/month/year without zero padding; for example, day 5 of month 3
        // begins "5/3/". These same strings are sent as the request range.
        TxtFrom_CAL.text = Txt_To_CAL.text = Txt_View_FromDate.text = Txt_View_ToDate.text= D + "/" + M + "/" + Y;
    }
    public void SET_VIEW_DATA_PAGE(string play,string win,string serverdate)
    {
        Txt_View_Play.text = play;
        Txt_View_Win.text = win;
        Txt_View_ServerTimeDate.text = "Server Time :" + serverdate;
        // The label text acts as the mode flag: BTN_CounterAccount sets "Outstanding" and
        // BTN_NetToPay sets "Net To Pay".
        if (Lbl_View_OutStand.text.Equals("Outstanding"))
        {
            // An empty win leaves the outstanding text unchanged. Example: play "150" and win "30"
            // give 120; win "0" gives "150".
            if(win != "")
            {
                if(int.Parse(win) > 0)
                {
                    Txt_View_OutStand.text = (int.Parse(play) - int.Parse(win)).ToString();
                }
                else
                {
                    Txt_View_OutStand.text = play.ToString();
                }
            }
        }
        else
        {
            // In Net To Pay mode no figure is computed; commission and bonus are only blanked.
            Txt_View_Commission.text = "";
            Txt_View_OperatorBonus.text = "";
        }

    }
    public void BTN_CounterAccount()
    {
        IMG_CounterAccount.color = new Color32(163, 221, 245, 255);
        IMG_NetToPay.color = Color.white;
        Txt_View_RCode.text = GS.Inst._userData.Name;
        Txt_View_Commission.text = "";
        Txt_View_OperatorBonus.text = "";
        Lbl_View_Commission.text = "";
        Lbl_View_OperatorBonus.text = "";
        Lbl_View_OutStand.text = "Outstanding";
        Lbl_View_NetToPay_CounterSale.text = "Counter Sale";

    }
    public void BTN_NetToPay()
    {
        IMG_NetToPay.color = new Color32(163, 221, 245, 255);
        IMG_CounterAccount.color = Color.white;
        Lbl_View_Commission.text = "Commission :";
        Lbl_View_OperatorBonus.text = "Operator Bonuser :";
        Txt_View_Commission.text = "";
        Txt_View_OperatorBonus.text = "";
        Lbl_View_OutStand.text = "Net To Pay";
        Lbl_View_NetToPay_CounterSale.text = "Net To Pay";

    }
    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        // The totals must be zeroed before any row is created, because each row's SET_DATA adds
        // into them.
        TotalPlay = 0;
        TotalLoss = 0;
        TotalWin = 0;
        TotalPoint = 0;
        // Scrolling stays off while the content is rebuilt. It is turned back on, at the top, only
        // by Scroll_START, which runs only when records exist.
        Scroll_Hist.enabled = false;
        // This also nulls the row-selection events, so handlers of destroyed rows are dropped. New
        // rows subscribe in OnEnable as they are created afterwards.
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        if (data.GetField("game_lists").Count > 0)
        {
            for (int i = 0; i < data.GetField("game_lists").Count; i++)
            {
                // The parent is looked up by the object name "AccountContent" for each row.
                GameObject g = Instantiate(PFB_Account, GameObject.Find("AccountContent").transform);
                JunkList.Add(g);
                g.GetComponent<SpinToWin_PFB_Account>().SET_DATA(data.GetField("game_lists")[i],i+1);
                // The first row is clicked in code so that the selected-row fields hold the first
                // record. Rows created after it were not yet subscribed when the event was raised.
                if (i.Equals(0))
                {
                    g.GetComponent<SpinToWin_PFB_Account>().ON_ROW_Click();
                }
            }

            //set Total
            GameObject row = Instantiate(PFB_Account, GameObject.Find("AccountContent").transform);
            JunkList.Add(row);
            // The summary row is created after the loop, so the Total fields already hold the sums
            // of all rows.
            row.GetComponent<SpinToWin_PFB_Account>().SET_TOTAL(TotalPlay, TotalWin, TotalPoint);

            Scroll_START();
        }
        // With an empty list the panel still updates and shows zeros, and the old rows are already
        // destroyed.
        dateAndTime = DateTime.Now.ToString();
        SET_VIEW_DATA_PAGE(TotalPlay.ToString(), TotalWin.ToString(),dateAndTime);
    }
    public void Destroyee_junk()
    {
        Spintowin_EventSystem.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++)
        {
            Destroy(JunkList[i]);
        }
        JunkList.Clear();

    }
    void Scroll_START()
    {
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_Hist.enabled = true;
    }
    public void CLOSE_INFO_SCREEN()
    {
        // Closing resets to Counter Account mode, so the next open starts in that mode.
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Destroyee_junk();
        BTN_CounterAccount();
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTween_Close(this.gameObject,0.3f);
    }
    public void OPEN_INFO_SCREEN()
    {
        SpinToWIn_CancelTicket.Inst.CancelTick_SC = false;
        BTN_CounterAccount();
        // Unlike CLICL_VIEW, opening neither shows the preloader nor copies the dates into the
        // view labels.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(true,TxtFrom_CAL.text,Txt_To_CAL.text));
        GS.Inst.iTween_Open(this.gameObject);
    }
    public void CLICK_FROM_CALANDR()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }   
    public void CLICK_TO_CALANDER()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }
    public void CLICL_VIEW()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        Txt_View_FromDate.text = TxtFrom_CAL.text;
        Txt_View_ToDate.text = Txt_To_CAL.text;
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
    }
    public void CLICL_REPRINT()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        // Sends the selected ticket id together with the panel texts exactly as displayed, so the
        // output reflects the last loaded list and the current mode labels.
        PrintingManager.Instance.Account_Data_Reprint(
            SeletcedRow_TicketID,
            Lbl_View_NetToPay_CounterSale.text,
            Txt_View_FromDate.text,
            Txt_View_ToDate.text,
            Txt_View_Play.text,
            Txt_View_Win.text,
            Txt_View_Commission.text,
            Txt_View_OperatorBonus.text,
            Txt_View_OutStand.text,
            Txt_View_ServerTimeDate.text
            );
    }
    public void CLICK_CENCEL_BET()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CANCEL_BET());
    }
}
