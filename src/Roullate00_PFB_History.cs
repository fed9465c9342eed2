/*
 * Fills one row of the game history table from a JSON ticket record and handles clicks on it. A
 * click stores the row's _id and ticket id on Roullate00_GameInfo_Manager, then passes the ticket
 * id to Roullate00_EventSetup.SELECTED_HISTORY_ROW. While enabled, every row listens to
 * Game_History_Row_Selected and recolors itself. The row whose ticket id matches turns green and
 * hands its fields and stored record to SET_DetailsPAGE.
 */
using System;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class Roullate00_PFB_History : MonoBehaviour
{
    /// <summary>
    /// Each row overwrites this in its own Start, so it points at whichever row started last.
    /// </summary>
    public static Roullate00_PFB_History Inst;
    //--------display Data Declaration-----
    [SerializeField] Text TxtTick_ID;
    [SerializeField] Text TxtGame_ID;
    [SerializeField] Text Txt_Played;
    [SerializeField] Text Txt_Won;
    [SerializeField] Text Txt_End;
    [SerializeField] Text Txt_Status;
    [SerializeField] Text Txt_Drow_TIme;
    [SerializeField] Text Txt_Ticket_Time;
    [SerializeField] Text Txt_Results;

    //hidden data
    public string _id;
    /// <summary>
    /// Kept from SET_DATA so that selection can pass the full record to the details page. It is
    /// null until SET_DATA runs.
    /// </summary>
    private JSONObject DATA;
    void Start()
    {
        Inst = this;
    }
    public void ON_ROW_Click()
    {

        Roullate00_GameInfo_Manager.Inst.SelectedRow_DATA_ID = this._id;
        Roullate00_GameInfo_Manager.Inst.SelectedRow_TicketID = TxtTick_ID.text;

        Roullate00_EventSetup.SELECTED_HISTORY_ROW(TxtTick_ID.text);

    }
    /// <summary>
    /// The subscription follows the enabled state, so hidden rows neither recolor nor open the
    /// details page. OnDisable removes the handler before a row is disabled or destroyed.
    /// </summary>
    void OnEnable()
    {
        Roullate00_EventSetup.Game_History_Row_Selected += IM_SELECTED;
    }

    public void OnDisable()
    {
        Roullate00_EventSetup.Game_History_Row_Selected -= IM_SELECTED;
    }
    private void IM_SELECTED(string TickID)
    {


        // Rows are matched by their displayed ticket id text. Two rows with the same id would both
        // turn green, and both would call SET_DetailsPAGE.
        if (TickID.Equals(TxtTick_ID.text))
        {
            GetComponent<Image>().color = Color.green;
            Roullate00_GameInfo_Manager.Inst.SET_DetailsPAGE(TxtTick_ID.text, TxtGame_ID.text, Txt_Played.text, Txt_Won.text, Txt_Results.text, DATA);
        }
        else
        {
            GetComponent<Image>().color = Color.white;
        }

    }

    private void IM_NOT_SELECTED(string TxtName_data)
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
        // Played minus won, both parsed with the invariant culture. For example, 100 and 35.5 give
        // 64.5. ToString uses the current culture, so the output separator can differ from the
        // input.
        Txt_End.text = (double.Parse(Txt_Played.text, CultureInfo.InvariantCulture) - double.Parse(Txt_Won.text, CultureInfo.InvariantCulture)).ToString();

        // Status is parsed before results, times and _id are set, so a non-numeric status throws
        // before those fields change.
        int STATUS_CHECK = int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_Results.text = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Drow_TIme.text = data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Ticket_Time.text = data.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // A status outside 0 to 4 matches no case and leaves Txt_Status with its previous text.
        switch (STATUS_CHECK)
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
