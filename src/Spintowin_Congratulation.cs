/*
 * Shows a win popup from a result JSON: ticket id, result card, draw time and win amount. It opens
 * with a tween and closes itself two seconds later, which also clears the texts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Spintowin_Congratulation : MonoBehaviour
{
    public static Spintowin_Congratulation Inst;
    [SerializeField] private Text TxtTicketID;
    [SerializeField] private Text TxtLuckyNumber;
    [SerializeField] private Text TxtDrawTime;
    [SerializeField] private Text TXT_WON_AMOUNT;


    void Start()
    {
        Inst = this;
    }
    public void OPEN_CONGRATS(JSONObject data)
    {
        // The amount is parsed as a double and printed back, so "50.0" shows as "50". double.Parse
        // throws on non-numeric text, before any field is filled.
        double winamt =double.Parse(data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TxtTicketID.text = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtLuckyNumber.text = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtDrawTime.text = data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TXT_WON_AMOUNT.text = winamt.ToString();
        OPEN_CONGO();
    }

    void  OPEN_CONGO()
    {
        GS.Inst.iTween_Open(this.gameObject);
        // Invoke finds CLOSE_CONGRATS by its name string. Opening again within two seconds
        // schedules a second close.
        Invoke("CLOSE_CONGRATS", 2f);
    }

    public void CLOSE_CONGRATS()
    {
        GS.Inst.iTween_Close(this.gameObject, 0.3f);
        TXT_WON_AMOUNT.text = "";
        TxtTicketID.text = "";
        TxtLuckyNumber.text = "";
        TxtDrawTime.text = "";
    }

}
