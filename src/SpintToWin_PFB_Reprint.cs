/*
 * Shows one row of the reprint list and keeps its ticket JSON so that a click can pass that same
 * record to PrintingManager.
 */
using UnityEngine;
using UnityEngine.UI;
public class SpintToWin_PFB_Reprint : MonoBehaviour
{
    public static SpintToWin_PFB_Reprint Inst;
    [SerializeField] private Text Txt_SNO;
    [SerializeField] private Text Txt_TicketID;
    [SerializeField] private Text Txt_Date;
    [SerializeField] private Text Txt_Time;
    [SerializeField] private Text Txt_Total_Point;
    [SerializeField] private Text Txt_Status;
    /// <summary>
    /// Starts as an empty JSONObject, so a click before SET_DATA passes an empty record.
    /// </summary>
    JSONObject data_RP = new JSONObject();
    void Start()
    {
        Inst = this;
    }


    public void ON_ROW_RePrint_Click()
    {
        Txt_Status.text = "Printed";
        PrintingManager.Instance.GetTicketDataForREPrint(data_RP);
        // The status text's parent holds the reprint button's Image and Button. The button is left
        // non-interactable, and SET_DATA only resets the status text.
        Txt_Status.transform.parent.GetComponent<Image>().color = Color.white;
        Txt_Status.transform.parent.GetComponent<Button>().interactable = false;
    }
    public void SET_DATA(JSONObject data , int sno)
    {
        data_RP = data;
        Txt_SNO.text = sno.ToString();
        Txt_TicketID.text = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Date.text = data.GetField("deal_date").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Time.text = data.GetField("deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Total_Point.text = data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Status.text = "Reprint";
    }
}
