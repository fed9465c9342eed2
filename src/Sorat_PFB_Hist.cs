/*
 * Fills one ticket row of the game history list from a server JSON record and handles selecting
 * it. Clicking a row stores its ids on Sorat_GameInfo and raises a selection event carrying the
 * ticket id. Every enabled row receives that event: the row whose ticket id matches turns green
 * and pushes its fields and raw record to the details page, and every other row turns white.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class Sorat_PFB_Hist : MonoBehaviour
{
    /// <summary>
    /// Each row assigns itself in Start, so this points to whichever row started last.
    /// </summary>
    public static Sorat_PFB_Hist Inst;
    [SerializeField]
    private Text TxtTick_ID;
    [SerializeField]
    private Text TxtGame_ID;
    [SerializeField]
    private Text Txt_Played;
    [SerializeField]
    private Text Txt_Won;
    [SerializeField]
    private Text Txt_End;
    [SerializeField]
    private Text Txt_Status;
    [SerializeField]
    private Text Txt_Drow_TIme;
    [SerializeField]
    private Text Txt_Ticket_Time;
    [SerializeField]
    private Text TxtResult;

    public string _id;

    private JSONObject DATA;

    void Start()
    {
        Inst = this;
    }

    public void ON_ROW_Click()
    {
        Sorat_GameInfo.Inst.SelectedRow_DATA_ID = _id;
        Sorat_GameInfo.Inst.SelectedRow_TicketID = TxtTick_ID.text;
        Sorat_EventSystem.SELECTED_HISTORY_ROW(TxtTick_ID.text);
    }
    void OnEnable()
    {
        // Subscribing while enabled and unsubscribing in OnDisable keeps inactive or destroyed
        // rows from reacting to selections.
        Sorat_EventSystem.Game_History_Row_Selected += IM_SELECTED;
    }
    public void OnDisable()
    {
        Sorat_EventSystem.Game_History_Row_Selected -= IM_SELECTED;
    }


    void IM_SELECTED(string TickID)
    {
        if (TickID.Equals(TxtTick_ID.text))
        {
            GetComponent<Image>().color = Color.green;

            Sorat_GameInfo.Inst.SET_DetailsPAGE(TxtTick_ID.text, TxtGame_ID.text, Txt_Played.text, TxtResult.text, Txt_Won.text, DATA);
        }
        else
        {
            GetComponent<Image>().color = Color.white;
        }
    }
    void IM_NOT_SELECTED(string TxtName_data)
    {
        GetComponent<Image>().color = Color.white;
    }

    public void SET_DATA(JSONObject data)
    {
        // The raw record is kept so IM_SELECTED can hand it to the details page.
        DATA = data;

        TxtTick_ID.text = (data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TxtGame_ID.text = (data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_Played.text = (data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_Won.text = (data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        // The net column is played minus won, parsed with the invariant culture; for example "100"
        // and "30" give "70".
        Txt_End.text = (double.Parse(Txt_Played.text, CultureInfo.InvariantCulture) - double.Parse(Txt_Won.text, CultureInfo.InvariantCulture)).ToString();
        int status = int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TxtResult.text = (data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_Drow_TIme.text = (data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_Ticket_Time.text = (data.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        _id = (data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry));


        // Status codes 0 to 4 pick the label; any other code leaves the previous text in place.
        switch (status)
        {
            case 0:
                Txt_Status.text = ("");
                break;
            case 1:
                Txt_Status.text = ("Canceled");
                break;
            case 2:
                Txt_Status.text = ("Not claim");
                break;
            case 3:
                Txt_Status.text = ("Claim");
                break;
            case 4:
                Txt_Status.text = ("Loss");
                break;
        }
    }
}
