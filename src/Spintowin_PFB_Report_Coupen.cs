/*
 * Fills one row of the per-user report from a JSON object. Each of the eight fields is read,
 * stripped of the configured trim characters at both ends, and written unchanged into its text,
 * with no parsing or arithmetic.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_PFB_Report_Coupen : MonoBehaviour
{
    public static Spintowin_PFB_Report_Coupen Inst;
    [SerializeField] private Text TxtName, TxtPlay, TxtWin, TxtClaim, TxtUnClaim, TxtEnd, TxtCOMM, TxtNTP;
    void Start()
    {
        Inst = this;
    }

    /// <summary>
    /// Every listed field is read with no HasField check, unlike the optional time_stamp in the
    /// history row.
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
