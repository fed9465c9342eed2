/*
 * Shows the recent winning results. Each entry of the last_win_cards array is split on "|" into a
 * card name and a multiplier and written to the history slot at the same index. The raw payload is
 * also saved to PlayerPrefs under LastHistSR_Data so Sorat_Manager can reload it later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class Sorat_History : MonoBehaviour
{
    public static Sorat_History Inst;
    public List<GameObject> WIn_History_List;
    string DataCard;
    string Hist_Number;

    void Start()
    {
        Inst = this;
    }

    public void SET_HISTO(JSONObject data)
    {

        PlayerPrefs.SetString("LastHistSR_Data", data.ToString());

        // Runs from the last entry down to the first, and entry i-1 always fills slot i-1, so the
        // slot list needs at least as many items as the array.
        for (int i = (data.GetField("last_win_cards").Count); i > 0; i--)
        {
            DataCard = data.GetField("last_win_cards")[i - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry);

            string[] DataCard_S = DataCard.Split(char.Parse("|"));
            string MyCard = DataCard_S[0];
            string MyXValue = DataCard_S[1];

            WIn_History_List[i - 1].GetComponent<Sorat_HistCard>().MyCard_Image.sprite = Resources.Load<Sprite>("Sorat/" + MyCard);
            WIn_History_List[i - 1].GetComponent<Sorat_HistCard>().MyCardName = MyCard;
            // For example "7|2" loads Sorat/7 and shows XValues/2, while "7|0" hides the
            // multiplier image.
            if(int.Parse(MyXValue) != 0)
            {
                WIn_History_List[i - 1].GetComponent<Sorat_HistCard>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + MyXValue));
            }
            else
            {
                WIn_History_List[i - 1].GetComponent<Sorat_HistCard>().HIDE_X_IMAGE();
            }
        }
    }
}
