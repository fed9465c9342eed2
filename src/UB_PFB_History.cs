/*
 * Fills one row of the ticket-history list from a JSON record, computing an end amount and turning
 * the status code into a word. Clicking a row stores its id and ticket ID on UB_GameInfo and
 * raises the selection event. Every enabled row is subscribed to that event, so each one recolours
 * itself: the matching ticket turns green and sends its fields and raw JSON to the details page,
 * and all others turn white.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class UB_PFB_History : MonoBehaviour
{
    public static UB_PFB_History Inst;

    [SerializeField] private Text TxtTick_ID;
    [SerializeField] private Text TxtGame_ID;
    [SerializeField] private Text Txt_Played;
    [SerializeField] private Text Txt_Won;
    [SerializeField] private Text Txt_End;
    [SerializeField] private Text Txt_Status;
    [SerializeField] private Text Txt_Drow_TIme;
    [SerializeField] private Text Txt_Ticket_Time;
    [SerializeField] private Text Txt_Results;
    public string _id;
    JSONObject DATA;


    void Start()
    {
        Inst = this;
    }

    public void ON_ROW_Click()
    {
        UB_GameInfo.Inst.SelectedRow_DATA_ID = _id;
        UB_GameInfo.Inst.SelectedRow_TicketID = TxtTick_ID.text;
        UB_EvenetSystem.SELECTED_HISTORY_ROW(TxtTick_ID.text);
    }


    /// <summary>
    /// Rows subscribe only while enabled, so hidden or destroyed rows neither react to selection
    /// nor stay referenced by the event.
    /// </summary>
    private void OnEnable()
    {
        UB_EvenetSystem.Game_History_Row_Selected += IM_SELECTED;
    }

    public void OnDisable()
    {
        UB_EvenetSystem.Game_History_Row_Selected -= IM_SELECTED;
    }

    void IM_SELECTED(string TickID)
    {
        // The match is made on the ticket ID text. If two rows share an ID, both turn green and
        // the details page ends with whichever handler ran last.
        if (TickID.Equals(TxtTick_ID.text))
        {
            GetComponent<Image>().color = Color.green;
            UB_GameInfo.Inst.SET_DetailsPAGE(TxtTick_ID.text, TxtGame_ID.text, Txt_Played.text, Txt_Results.text, Txt_Won.text, DATA);
            return;
        }
        GetComponent<Image>().color = Color.white;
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
        // End is played minus won: 100 played and 30 won gives 70. Both labels must parse as
        // double, or this throws.
        Txt_End.text = (double.Parse(Txt_Played.text, CultureInfo.InvariantCulture) - double.Parse(Txt_Won.text, CultureInfo.InvariantCulture)).ToString();
        // The status must be an integer string, or int.Parse throws.
        int StatusVal = int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_Results.text = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry); ;
        Txt_Drow_TIme.text = data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Ticket_Time.text = data.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry); ;
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        // Code 0 shows a blank label and codes 1 to 4 show a word. Any other code leaves the
        // label's earlier text in place.
        switch (StatusVal)
        {
            case 0: {
                    Txt_Status.text = "";
                }
                break;
            case 1: {
                    Txt_Status.text = "Canceled";
                }
                break;
            case 2: {
                    Txt_Status.text = "Not claim";
                }
                break;
            case 3: {
                    Txt_Status.text = "Claim";
                }
                break;
            case 4: {
                    Txt_Status.text = "Loss";
                }
                break;
            default:
                break;
        }


    }



}
