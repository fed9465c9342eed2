/*
 * Fills one history row from a JSON record, reading each field as text trimmed of the configured
 * characters; a non-blank withdraw_id marks a withdrawal, anything else a deposit.
 */
using UnityEngine;
using UnityEngine.UI;

public class PFB_Transection : MonoBehaviour
{
    public static PFB_Transection Inst;
    /// <summary>
    /// Record _id kept for the cancel request; empty until SET_TRANSECTION_DATA runs.
    /// </summary>
    string W_id;
    [SerializeField] Text Txt_Date_time;
    [SerializeField] Text Txt_Type;
    [SerializeField] Text Txt_Amount;
    [SerializeField] Text TxtStatus;
    [SerializeField] GameObject Btn_Req_Cancel;
    void Start()
    {
        Inst = this;
    }

    public void SET_TRANSECTION_DATA(JSONObject data)
    {
        W_id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        string reqId = data.GetField("withdraw_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Date_time.text = data.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtStatus.text = data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Amount.text = data.GetField("trnx_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        // A withdraw_id that trims to empty or a single space counts as a deposit.
        if (reqId != "" && reqId != " ")
        {
            Txt_Type.text = "Withdraw";
            if (data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry).Equals("pending"))
            {
                // The button is shown or hidden by scaling it to one or zero, not by deactivating
                // it.
                Btn_Req_Cancel.transform.localScale = Vector3.one;
            }
            else
            {
                Btn_Req_Cancel.transform.localScale = Vector3.zero;
            }
        }
        else
        {
            Btn_Req_Cancel.transform.localScale = Vector3.zero;
            Txt_Type.text = "Deposit";
            Txt_Date_time.color = Color.green;
            TxtStatus.color = Color.green;
            Txt_Type.color = Color.green;
            Txt_Amount.color = Color.green;
        }
    }

    /// <summary>
    /// Sends the _id stored by the last SET_TRANSECTION_DATA call, so data must be set first.
    /// </summary>
    public void Btn_Cencel_REQ()
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.CANCEL_WITHDRAW_REQUEST(W_id));
    }
}
