/*
 * A report-table row that copies a user name and seven amount fields from one JSON record into its
 * Text labels, each trimmed of Casino_Config's trim characters, with no numeric parsing.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class EU_PFB_Report : MonoBehaviour
{

    public static EU_PFB_Report Inst;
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
        // Every row overwrites Inst, so it refers to the row that started last.
        Inst = this;
    }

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
