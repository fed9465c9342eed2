/*
 * Shows one row of the ticket history list and handles selecting it. SET_DATA fills the texts from
 * a JSON record and keeps the record. A click stores the row's ids on the game info page and
 * broadcasts its ticket id. Every enabled row hears the broadcast: the row with a matching id
 * turns green and sends its details to the info page, and the others turn white.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_PFB_Hist_Grand : MonoBehaviour
{
    /// <summary>
    /// Every row assigns itself in Start, so this points to the row that started last.
    /// </summary>
    public static Spintowin_PFB_Hist_Grand Inst;

    [SerializeField]
    private Text TxtTick_ID, TxtGame_ID, Txt_Played, Txt_Won, Txt_End, Txt_Status, Txt_Drow_TIme, Txt_Ticket_Time, TxtResult;

    public string _id;

    private JSONObject DATA;

    void Start()
    {
        Inst = this;
    }
    public void ON_ROW_Click()
    {
        Spintowin_GameInfo_Grand.Inst.SelectedRow_DATA_ID = _id;
        Spintowin_GameInfo_Grand.Inst.SelectedRow_DATA_TicketID = TxtTick_ID.text;
        Spintowin_EventSystem_Grand.SELECTED_HISTORY_ROW(TxtTick_ID.text);
    }
    /// <summary>
    /// The subscription is tied to enable and disable, so hidden rows neither react to selections
    /// nor stay registered.
    /// </summary>
    private void OnEnable()
    {
        Spintowin_EventSystem_Grand.Game_History_Row_Selected += IM_SELECTED;
    }
    public void OnDisable()
    {
        Spintowin_EventSystem_Grand.Game_History_Row_Selected -= IM_SELECTED;
    }
    /// <summary>
    /// Matches by ticket id text, so rows sharing an id would all highlight and each push details.
    /// </summary>
    private void IM_SELECTED(string TickID)
    {
        if (TickID.Equals(TxtTick_ID.text))
        {
            gameObject.GetComponent<Image>().color = Color.green;
            Spintowin_GameInfo_Grand.Inst.SET_DetailsPAGE(TxtTick_ID.text, TxtGame_ID.text, Txt_Played.text, TxtResult.text, Txt_Won.text, DATA);
        }
        else
        {
            gameObject.GetComponent<Image>().color = Color.white;
        }
    }
    public void SET_DATA(JSONObject data)
    {
        DATA = data;
        TxtTick_ID.text = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtGame_ID.text = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Played.text = data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Won.text = data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Net value is played minus won, parsed with the invariant culture: "100" and "40" give
        // "60".
        Txt_End.text = (double.Parse(Txt_Played.text, CultureInfo.InvariantCulture) - double.Parse(Txt_Won.text, CultureInfo.InvariantCulture)).ToString();
        int STATUS = int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TxtResult.text = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Drow_TIme.text = data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Ticket_Time.text = data.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Status codes 0 to 4 map to labels; any other code leaves the previous text in place.
        switch (STATUS)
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
