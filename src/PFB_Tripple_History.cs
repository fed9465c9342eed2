/*
 * Fills one ticket-history row from a JSON record and highlights the row when it is selected. A
 * click stores the row's id and ticket id on Tripple_GameInfoManager and raises
 * EventSetup.SELECTED_HISTORY_ROW. Each enabled row listening to Game_History_Row_Selected then
 * compares that ticket id with its own. On a match the row turns green and pushes its texts and
 * stored record to the details page; otherwise it turns white. SET_DATA has to run before a click,
 * because the comparison and the details call read the texts and DATA it sets.
 */
using System;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PFB_Tripple_History : MonoBehaviour
{

    public static PFB_Tripple_History Inst;
    [SerializeField] Text TxtTick_ID, TxtGame_ID, Txt_Played, Txt_Won, Txt_End, Txt_Status, Txt_Drow_TIme, Txt_Ticket_Time, TxtResult;
    public string _id;
    /// <summary>
    /// Holds the last record passed to SET_DATA; it is forwarded whole to the details page when
    /// this row is selected.
    /// </summary>
    JSONObject DATA;
    void Start()
    {
        Inst = this;
    }
    public void ON_ROW_Click()
    {
        Tripple_GameInfoManager.Inst.SelectedRow_DATA_ID = _id;
        Tripple_GameInfoManager.Inst.SelectedRow_DATA_TicketID = TxtTick_ID.text;
        EventSetup.SELECTED_HISTORY_ROW(TxtTick_ID.text);
    }

    private void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable means only active rows react to a
        // selection.
        EventSetup.Game_History_Row_Selected += IM_SELECTED;
    }
    public void OnDisable()
    {
        EventSetup.Game_History_Row_Selected -= IM_SELECTED;
    }

    void IM_SELECTED(string TickID)
    {
        // Rows are matched by ticket id text, so two rows showing the same ticket id would both
        // turn green and both send details.
        if (TickID.Equals(TxtTick_ID.text))
        {
            GetComponent<Image>().color = Color.green;

            // Sending Data TO Details Page
            Tripple_GameInfoManager.Inst.SET_DetailsPAGE(TxtTick_ID.text, TxtGame_ID.text, Txt_Played.text, TxtResult.text, Txt_Won.text, DATA);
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



    // Generated History When Opened Page
    public void SET_DATA(JSONObject data)
    {
        TxtTick_ID.text = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtGame_ID.text = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Played.text = data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Won.text = data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // The net amount is played minus won, both parsed with the invariant culture; for example,
        // played 100 and won 30 shows 70. The result is formatted with the current culture's
        // ToString.
        Txt_End.text = (double.Parse(Txt_Played.text, CultureInfo.InvariantCulture) - double.Parse(Txt_Won.text, CultureInfo.InvariantCulture)).ToString();

        int status = int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TxtResult.text = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry).Replace("-", "");
        Txt_Drow_TIme.text = data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Ticket_Time.text = data.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Status codes outside 0 to 4 leave Txt_Status showing whatever text it already had.
        switch (status)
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
        DATA = data;
    }

}
