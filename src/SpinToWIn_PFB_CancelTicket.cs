/*
 * One row of the cancel-ticket list. SET_DATA fills its number, ticket id, date, time, total and
 * status from the server record. Clicking stores the row's _id and ticket id in SpinToWin_Account
 * and raises the selected-row event with _id. Each enabled row listens from OnEnable and turns
 * green when the id is its own and white otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpinToWIn_PFB_CancelTicket : MonoBehaviour
{
    public static SpinToWIn_PFB_CancelTicket Inst;
    [SerializeField]
    private Text Txt_SNO;
    [SerializeField]
    private Text Txt_TicketID,
        Txt_Date,
        Txt_Time,
        Txt_Total_Point,
        Txt_Status;

    public string _id;
    public string Ticket_ID;
    // Start is called before the first frame update
    void Start()
    {
        // Each row overwrites Inst, so it points at the last row started.
        Inst = this;
    }
    public void ON_ROW_Click()
    {
        SpinToWin_Account.Inst.SelectedRow_DATA_ID = _id;
        SpinToWin_Account.Inst.SeletcedRow_TicketID = Ticket_ID;
        Spintowin_EventSystem.SELECTED_HISTORY_ROW(_id);
    }
    private void OnEnable()
    {
        Spintowin_EventSystem.Game_History_Row_Selected += IM_SELECTED;
    }
    public void OnDisable()
    {
        Spintowin_EventSystem.Game_History_Row_Selected -= IM_SELECTED;
    }
    private void IM_SELECTED(string id)
    {
        if (_id.Equals(id))
        {
            // Needs an Image on the same object, whose colour marks the selection.
            GetComponent<Image>().color = Color.green;
        }
        else
        {
            GetComponent<Image>().color = Color.white;
        }
    }

    private void IM_NOT_SELECTED(string TxtName_data)
    {
        // A row whose date cell reads Total keeps its colour.
        if (Txt_Date.text != "Total")
        {
            GetComponent<Image>().color = Color.white;
        }
    }
    public void SET_DATA(JSONObject data, int sno)
    {
        Txt_SNO.text = sno.ToString();
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry); // it is id not ticket id // reference key for other properties..
        Ticket_ID = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_TicketID.text = Ticket_ID;
        Txt_Date.text = data.GetField("deal_date").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Time.text = data.GetField("deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Total_Point.text = data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Status codes 0 to 4 pick the texts below. Any other integer leaves Txt_Status as it was,
        // and a non-integer status makes int.Parse throw.
        switch (int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
        {
            case 0:
                Txt_Status.text = "Ticket Panding!";
                break;
            case 1:
                Txt_Status.text = "Ticket Canceled";
                break;
            case 2:
                Txt_Status.text = "Ticket Not claim";
                break;
            case 3:
                Txt_Status.text = "Ticket claimed";
                break;
            case 4:
                Txt_Status.text = "You Loss";
                break;


        }
    }


}
