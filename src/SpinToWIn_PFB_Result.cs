/*
 * Shows one result row: SET_RESULT_DATA writes a record's time and win_card values, each as JSON
 * text stripped of Casino_Config's trim characters.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpinToWIn_PFB_Result : MonoBehaviour
{
    public static SpinToWIn_PFB_Result Inst;
    [SerializeField]
    private Text Txt_Time,
        Txt_Result;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }
    public void SET_RESULT_DATA(JSONObject data)
    {
        Txt_Time.text = data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Result.text = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }
}
