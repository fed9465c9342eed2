/*
 * A single row of the game-history table, filled from one JSON record and highlighted when
 * selected. SET_DATA writes the record's fields into the row's Text labels and keeps the record
 * and its `_id` for later. A click stores the record id and ticket id in EU_GameInfo and
 * broadcasts the ticket id through EU_EventSysytem. While enabled, every row listens to
 * Game_History_Row_Selected. The row whose ticket text matches turns green and passes its labels
 * and stored record to SET_DetailsPAGE; all other rows turn white. SET_DATA must run before a
 * click, or `_id` and DATA are still unset.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Globalization;

public class EU_PFB_History : MonoBehaviour
{

    public static EU_PFB_History Inst;

    [SerializeField] Text TxtTick_ID;
    [SerializeField] Text TxtGame_ID;
    [SerializeField] Text Txt_Played;
    [SerializeField] Text Txt_Won;
    [SerializeField] Text Txt_End;
    [SerializeField] Text Txt_Status;
    [SerializeField] Text Txt_Drow_TIme;
    [SerializeField] Text Txt_Ticket_Time;
    [SerializeField] Text Txt_Results;

    public string _id;
    JSONObject DATA;

    void Start()
    {
        // Every row runs this, so Inst points at whichever row started last.
        Inst = this;
    }

    public void ON_ROW_Click()
    {
        EU_GameInfo.Inst.SelectedRow_DATA_ID = _id;
        EU_GameInfo.Inst.SelectedRow_TicketID = TxtTick_ID.text;
        EU_EventSysytem.SELECTED_HISTORY_ROW(TxtTick_ID.text);
    }

    void OnEnable()
    {
        // The subscription lasts only while the row is enabled, and OnDisable removes it. Without
        // that removal, destroyed rows would stay on the static event.
        EU_EventSysytem.Game_History_Row_Selected += IM_SELECTED;
    }

    public void OnDisable()
    {
        EU_EventSysytem.Game_History_Row_Selected -= IM_SELECTED;
    }

    #region Select and deselect anim and Data Hendeling.

    void IM_SELECTED(string TickID)
    {
        
        // Rows are matched by ticket text, so rows that share a ticket id would all light up and
        // each would call SET_DetailsPAGE.
        if (TickID.Equals(TxtTick_ID.text))
        {
            gameObject.GetComponent<Image>().color = Color.green;
            EU_GameInfo.Inst.SET_DetailsPAGE(TxtTick_ID.text, TxtGame_ID.text, Txt_Played.text, Txt_Won.text, Txt_Results.text ,DATA);
        }
        else
        {
            gameObject.GetComponent<Image>().color = Color.white;
        }
    }

    void IM_NOT_SELECTED(string TxtName_data)
    {
        gameObject.GetComponent<Image>().color=Color.white;
    }
    #endregion

    public void SET_DATA(JSONObject data)
    {
        DATA = data; 

        // Each field is read as JSON text and stripped at both ends of any character in
        // Casino_Config's trim array before it is shown.
        TxtTick_ID.text = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtGame_ID.text = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Played.text = data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Won.text = data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // The difference is played minus won, parsed with the invariant culture; for example "100"
        // and "36" give "64". Text that is not numeric makes Parse throw, and the labels after
        // this line stay unset.
        Txt_End.text=(double.Parse(Txt_Played.text, CultureInfo.InvariantCulture)-double.Parse(Txt_Won.text, CultureInfo.InvariantCulture)).ToString();
        // Status must be an integer; missing or non-numeric text throws here.
        int status = int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_Results.text = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Drow_TIme.text = data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Ticket_Time.text = data.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Only codes 0 to 4 set a status text; any other value leaves whatever text the label
        // already held.
        switch (status)
        {
            case 0:
                Txt_Status.text = "";
                break;

            case 1: //canceled
                Txt_Status.text = "Canceled";
                break;

            case 2://not_claimad
                Txt_Status.text = "Not claim";
                break;

            case 3:// claimad
                Txt_Status.text = "Claim";
                break;

            case 4:// Loss
                Txt_Status.text = "Loss";
                break;
        }   

    }
}
