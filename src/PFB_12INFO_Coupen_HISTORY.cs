/*
 * Fills and selects one row of the ticket history list. SET_DATA copies trimmed JSON fields into
 * the row, works out the end amount and maps the status code to a label. Clicking a row records
 * its id and ticket in the game-info manager, then raises Game_History_Row_Selected. Every enabled
 * row hears it, and the matching row turns yellow and fills the details page. The others turn
 * white.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class PFB_12INFO_Coupen_HISTORY : MonoBehaviour
{
    /// <summary>
    /// With many rows, Inst refers to whichever row ran Start last.
    /// </summary>
    public static PFB_12INFO_Coupen_HISTORY Inst;

    [SerializeField] Text Txt_Result;
    [SerializeField] Text TxtTick_ID;
    [SerializeField] Text TxtGame_ID;
    [SerializeField] Text Txt_Played;
    [SerializeField] Text Txt_Won;
    [SerializeField] Text Txt_End;
    [SerializeField] Text Txt_Status;

    [SerializeField] Text Txt_Drow_TIme;
    [SerializeField] Text Txt_Ticket_Time;

    public string _id;
    JSONObject DATA;
    void Start()
    {
        Inst = this;
    }


    public void ON_ROW_Click()
    {
        // The manager's selection is stored before the event fires, so the matching row's details
        // call sees the new id.
        Lucky12_Couopen_GameInfo_Manager.Inst.SelectedRow_DATA_ID = _id;
        Lucky12_Couopen_GameInfo_Manager.Inst.SelectedRow_TicketID = TxtTick_ID.text;
        Lucky12_Coupen_EventSetup.SELECTED_HISTORY_ROW(TxtTick_ID.text);
    }

    private void OnEnable()
    {
        // Rows subscribe only while enabled, so hidden rows neither highlight nor update the
        // details page.
        Lucky12_Coupen_EventSetup.Game_History_Row_Selected += IM_SELECTED;
    }
    public void OnDisable()
    {
        Lucky12_Coupen_EventSetup.Game_History_Row_Selected -= IM_SELECTED;
    }

    void IM_SELECTED(string TickID)
    {
        // Rows are matched by ticket text, so two rows with the same ticket id would both turn
        // yellow.
        if (TickID.Equals(TxtTick_ID.text))
        {
            GetComponent<Image>().color = UnityEngine.Color.yellow;
            Lucky12_Couopen_GameInfo_Manager.Inst.SET_DetailsPAGE(TxtTick_ID.text, TxtGame_ID.text, Txt_Played.text, Txt_Result.text, Txt_Won.text, DATA);
        }
        else
        {
            GetComponent<Image>().color = UnityEngine.Color.white;
        }
    }

    void IM_NOT_SELECTED(string TxtName_data)
    {
        GetComponent<Image>().color = UnityEngine.Color.white;
    }

    public void SET_DATA(JSONObject data)
    {

        DATA = data;
        Txt_Result.text = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtTick_ID.text = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtGame_ID.text = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Played.text = data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Won.text = data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // End is played minus won: 100 played and 40 won gives 60. Non-numeric text makes
        // double.Parse throw.
        Txt_End.text = (double.Parse(Txt_Played.text, CultureInfo.InvariantCulture) - double.Parse(Txt_Won.text, CultureInfo.InvariantCulture)).ToString();
        int status_val = int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_Drow_TIme.text = data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Ticket_Time.text = data.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // time_stamp, when present, replaces createdAt as the ticket time.
        if (data.HasField("time_stamp"))
        {
            Txt_Ticket_Time.text = data.GetField("time_stamp").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }

        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        // A status outside 0 to 4 leaves the previous label text in place.
        switch (status_val)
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
