/*
 * Shows one row of the game-history list, filled either from a JSON record or as the closing
 * summary row. While it is filled, it adds its amounts into running totals held on
 * SpinToWin_Account. Clicking a normal row copies its values into the account screen's
 * selected-row fields and raises the history-row event. Each enabled row listens to that event and
 * turns green when the id matches, or white otherwise. The summary row is recognised only by its
 * date text reading "Total", which both the click and the highlight handlers check.
 */
using UnityEngine;
using UnityEngine.UI;
public class SpinToWin_PFB_Account : MonoBehaviour
{
    public static SpinToWin_PFB_Account Inst;
    [SerializeField] private Text Txt_SNO;
    [SerializeField] private Text Txt_Date;
    [SerializeField] private Text Txt_Play;
    [SerializeField] private Text Txt_Win;
    [SerializeField] private Text Txt_Point;
    public string _id;
    public string Ticket_ID;
    JSONObject DATA;
    void Start()
    {
        Inst = this;
    }
    /// <summary>
    /// The "Total" guard keeps the summary row from ever becoming the selection or raising the
    /// event.
    /// </summary>
    public void ON_ROW_Click()
    {
        if (!Txt_Date.text.Equals("Total"))
        {
            SpinToWin_Account.Inst.SelectedRow_DATA_ID = _id;
            SpinToWin_Account.Inst.SeletcedRow_TicketID = Ticket_ID;
            SpinToWin_Account.Inst.SelectedRow_Play = Txt_Play.text;
            SpinToWin_Account.Inst.SelectedRow_Win = Txt_Win.text;
            SpinToWin_Account.Inst.SelectedRow_Point = Txt_Point.text;
            Spintowin_EventSystem.SELECTED_HISTORY_ROW(_id);
        }
    }
    /// <summary>
    /// Only enabled rows are subscribed, and SpinToWin_Account.Destroyee_junk also nulls this event
    /// through EVENT_SYSTEM_CLEAR before the list is rebuilt.
    /// </summary>
    void OnEnable()
    {
        Spintowin_EventSystem.Game_History_Row_Selected += IM_SELECTED;
    }
    public void OnDisable()
    {
        Spintowin_EventSystem.Game_History_Row_Selected -= IM_SELECTED;
    }
    void IM_SELECTED(string TicketID)
    {
        if (!Txt_Date.text.Equals("Total"))
        {
            // The parameter is compared against _id because ON_ROW_Click raises the event with
            // _id, not the ticket id.
            if (_id.Equals(TicketID))
            {
                GetComponent<Image>().color = Color.green;
            }
            else
            {
                GetComponent<Image>().color = Color.white;
            }
        }
    }
    void IM_NOT_SELECTED(string TxtName_data)
    {
        if (!Txt_Date.text.Equals("Total"))
        {
            GetComponent<Image>().color = Color.white;
        }
    }

    public void SET_DATA(JSONObject data,int sno)
    {
        DATA = data;
        Txt_SNO.text = sno.ToString();
        // Each value is read as JSON text and trimmed at both ends with
        // Casino_Config.Inst.trim_char_arry before it is displayed or parsed.
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Ticket_ID = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Date.text = data.GetField("deal_date").ToString().Trim(Casino_Config.Inst.trim_char_arry) +" "
            + data.GetField("deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Play.text = data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Win.text = data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // An empty win text counts as not won, and int.Parse throws on non-integer text. Example:
        // play 100 and win 30 give point 70; play 100 and win 0 give point 100.
        bool won = Txt_Win.text != "" && int.Parse(Txt_Win.text) > 0;
        if (won)
        {
            Txt_Point.text = (int.Parse(Txt_Play.text) - int.Parse(Txt_Win.text)).ToString();
        }
        else
        {
            Txt_Point.text = data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }
        //calculation purpose
        SpinToWin_Account.Inst.TotalPoint = SpinToWin_Account.Inst.TotalPoint + int.Parse(Txt_Point.text);
        // These totals are only ever added to here, and GAME_HISTORY_DATA_SET zeroes them first.
        // Example: rows (play 100, win 30) and (play 50, win 0) give TotalPlay 150, TotalWin 30,
        // TotalLoss 50 and TotalPoint 120.
        SpinToWin_Account.Inst.TotalPlay = SpinToWin_Account.Inst.TotalPlay + int.Parse(data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        if (won)
        {
            SpinToWin_Account.Inst.TotalWin = SpinToWin_Account.Inst.TotalWin + int.Parse(Txt_Win.text);
        }
        else
        {
            SpinToWin_Account.Inst.TotalLoss = SpinToWin_Account.Inst.TotalLoss + int.Parse(data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        }

    }

    /// <summary>
    /// Turns this row into the summary row. The "Total" date text disables the click and highlight
    /// handling, the serial is blanked, and the fixed background colour is never changed by
    /// IM_SELECTED.
    /// </summary>
    public void SET_TOTAL(int play, int win, int point)
    {
        Txt_Play.text = play.ToString();
        Txt_Win.text = win.ToString();
        Txt_Point.text = point.ToString();
        Txt_Date.color = Color.black;
        Txt_Date.text = "Total";
        Txt_SNO.text = "";
        GetComponent<Image>().color = new Color32(222, 129, 8, 255); 
    }

}
