/*
 * Shows one ticket row of the bet history and lets the player pick it. SET_DATA copies a ticket's
 * JSON fields into the row's texts and keeps the JSON. A click records the row's _id and ticket id
 * on Spintowin_GameInfo_Coupen and broadcasts the ticket id through Spintowin_EventSystem_Coupen.
 * Every enabled row hears that broadcast: rows whose ticket text matches turn yellow and fill the
 * details page, and all others turn white. Rows subscribe in OnEnable and unsubscribe in
 * OnDisable, so a disabled row ignores selections.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_PFB_Hist_Coupen : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it points at whichever row started last.
    /// </summary>
    public static Spintowin_PFB_Hist_Coupen Inst;

    [SerializeField] private Text TxtTick_ID, TxtGame_ID, Txt_Played, Txt_Won, Txt_End, Txt_Status, Txt_Drow_TIme, Txt_Ticket_Time, TxtResult;
    public string _id;

    /// <summary>
    /// Passed to the details page on selection; it stays null until SET_DATA has run.
    /// </summary>
    private JSONObject DATA;
    void Start()
    {
        Inst = this;
    }

    public void ON_ROW_Click()
    {
        Spintowin_GameInfo_Coupen.Inst.SelectedRow_DATA_ID = _id;
        Spintowin_GameInfo_Coupen.Inst.SelectedRow_TicketID = TxtTick_ID.text;
        Spintowin_EventSystem_Coupen.SELECTED_HISTORY_ROW(TxtTick_ID.text);
    }
    void OnEnable()
    {
        Spintowin_EventSystem_Coupen.Game_History_Row_Selected += IM_SELECTED;
    }

    public void OnDisable()
    {
        Spintowin_EventSystem_Coupen.Game_History_Row_Selected -= IM_SELECTED;
    }

    void IM_SELECTED(string TickID)
    {
        // Rows match on displayed ticket text, so two rows showing the same ticket id would both
        // highlight.
        if (TickID.Equals(TxtTick_ID.text))
        {
            GetComponent<Image>().color = Color.yellow;
            Spintowin_GameInfo_Coupen.Inst.SET_DetailsPAGE(TxtTick_ID.text,TxtGame_ID.text,Txt_Played.text,TxtResult.text,Txt_Won.text, DATA);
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
        DATA = data;
        TxtTick_ID.text = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtGame_ID.text = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Played.text = data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Won.text = data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // The net amount is played minus won, so played 100 and won 30 gives 70; both texts must
        // parse as numbers or this throws.
        Txt_End.text = (double.Parse(Txt_Played.text, CultureInfo.InvariantCulture) - double.Parse(Txt_Won.text, CultureInfo.InvariantCulture)).ToString();
        int st = int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));

        TxtResult.text = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Drow_TIme.text = data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // When time_stamp is absent, the ticket-time text keeps whatever it held before.
        if (data.HasField("time_stamp"))
        {
            Txt_Ticket_Time.text = data.GetField("time_stamp").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }

        // Status codes 0 to 4 map to the labels below; any other code leaves the previous status
        // text in place.
        switch (st)
        {
            case 0:
                Txt_Status.text = "";
                break;
            case 1:
                Txt_Status.text = "Canceled";
                break;
            case 2:
                Txt_Status.text = "Not claim";
                break;
            case 3:
                Txt_Status.text = "Claim";
                break;
            case 4:
                Txt_Status.text = "Loss";
                break;
        }
    }
}
