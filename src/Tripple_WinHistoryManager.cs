/*
 * Fills the recent-results strip, first saving the raw list to PlayerPrefs under LastHistTRP_Data.
 * Each entry is trimmed and cut at '|', and its first part is split on '-' into three digits.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tripple_WinHistoryManager : MonoBehaviour
{
    public static Tripple_WinHistoryManager Inst;

    [SerializeField] List<Text> Tripple_Hist_Box;
    [SerializeField] List<Text> Double_Hist_Box;
    [SerializeField] List<Text> Single_Hist_Box;
    [SerializeField] List<Text> Time_Hist_Box;
    [SerializeField] List<GameObject> Triple_X_BOX;


    void Awake()
    {
        Inst = this;
    }
    public void Playing_History_SET(JSONObject listDATA)
    {
        PlayerPrefs.SetString("LastHistTRP_Data", listDATA.ToString());

        for (int i = 0; i < listDATA.Count; i++)
        {
            string[] SplitNumberAndColor = listDATA[i].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');
            string[] SplitNumber = SplitNumberAndColor[0].Split('-');

            string FIRST_digit = SplitNumber[0];
            string SECOUND_digit = SplitNumber[1];
            string THIRD_DIGIT = SplitNumber[2];
            //TXt
            Tripple_Hist_Box[5 - i].text = SplitNumberAndColor[0].Replace("-", "");
            Double_Hist_Box[5 - i].text = SECOUND_digit + THIRD_DIGIT;
            Single_Hist_Box[5 - i].text = THIRD_DIGIT;

        }
    }
}
