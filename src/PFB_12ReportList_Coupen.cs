/*
 * Fills one row of the per-user sales report. SET_DATA copies eight JSON fields for play, win,
 * claimed and unclaimed amounts, end, commission and NTP into the row's texts. Each value is
 * trimmed of Casino_Config.Inst.trim_char_arry first, so the numbers appear exactly as the server
 * sent them, with no parsing or rounding.
 */
using UnityEngine;
using UnityEngine.UI;

public class PFB_12ReportList_Coupen : MonoBehaviour
{
    public static PFB_12ReportList_Coupen Inst;

    [SerializeField] Text TxtName;
    [SerializeField] Text TxtPlay;
    [SerializeField] Text TxtWin;
    [SerializeField] Text TxtClaim;
    [SerializeField] Text TxtUnClaim;
    [SerializeField] Text TxtEnd;
    [SerializeField] Text TxtCOMM;
    [SerializeField] Text TxtNTP;
    void Start()
    {
        Inst = this;
    }

    /// <summary>
    /// No arithmetic is done here, so unlike the history row's end column, TxtEnd is taken as-is
    /// from end_amount.
    /// </summary>
    public void SET_DATA(JSONObject data)
    {
        TxtName.text = data.GetField("user_name").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtPlay.text = data.GetField("play_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtWin.text = data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtClaim.text = data.GetField("claim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtUnClaim.text = data.GetField("unclaim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtEnd.text = data.GetField("end_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtCOMM.text = data.GetField("commission_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtNTP.text = data.GetField("ntp_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }
}
