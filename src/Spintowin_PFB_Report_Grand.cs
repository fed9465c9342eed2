/*
 * Fills one line of the daily shop report from a server record. SET_DATA looks up the user name
 * and each amount field by key, turns it into JSON text, strips the characters in
 * Casino_Config.Inst.trim_char_arry from both ends, and writes it to the matching Text. No field
 * is converted to a number, so each value appears exactly as sent.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_PFB_Report_Grand : MonoBehaviour
{
    public static Spintowin_PFB_Report_Grand Inst;
    [SerializeField] Text TxtName, TxtPlay, TxtWin, TxtClaim, TxtUnClaim, TxtEnd, TxtCOMM, TxtNTP;
    void Start()
    {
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
