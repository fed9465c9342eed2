/*
 * Shows recent winning results in a row of history slots and saves the raw data. SET_HISTO stores
 * the JSON under a PlayerPrefs key, then walks last_win_cards from its last entry to its first.
 * Each "number|multiplier" string becomes a slot's text, an optional multiplier sprite from
 * Resources/XValues, and a colour: green for 0 and 00, otherwise red or white by list membership.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Roullate_0_10Card_History : MonoBehaviour
{
    public static Roullate_0_10Card_History Inst;
    public List<GameObject> CardWIn_History_List;

    public List<string> RedNumberList;
    public List<string> BlackNumberList;

    string DataCard;
    // Start is called before the first frame update
    void Start()
    {
        // Inst is assigned only in Start, so it is still null to any caller before this object's
        // first frame.
        Inst = this;
    }

    public void SET_HISTO(JSONObject data)
    {
        PlayerPrefs.SetString("LastHist0_Data", data.ToString());

        // Entry i - 1 goes to slot i - 1, so CardWIn_History_List needs at least as many slots as
        // there are entries.
        for (int i = data.GetField("last_win_cards").Count; i > 0; i--)
        {
            DataCard = data.GetField("last_win_cards")[i - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            string[] dataArry = DataCard.Split('|');
            string MyNumber, X_Number;
            MyNumber = dataArry[0];
            X_Number = dataArry[1];

            CardWIn_History_List[i - 1].GetComponent<Roullate_0_HistList>().TxtMyNumber.text = MyNumber;

            if (int.Parse(X_Number) != 0)
            {
                CardWIn_History_List[i - 1].GetComponent<Roullate_0_HistList>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + X_Number));
            }
            else
            {
                CardWIn_History_List[i - 1].GetComponent<Roullate_0_HistList>().HIDE_X_IMAGE();
            }

            if (MyNumber == "0" || MyNumber == "00")
            {
                CardWIn_History_List[i - 1].GetComponent<Roullate_0_HistList>().TxtMyNumber.color = Color.green;
            }
            else
            {
                for (int j = 0; j < RedNumberList.Count; j++)
                {
                    if (MyNumber.Equals(RedNumberList[j]))
                    {
                        CardWIn_History_List[i - 1].GetComponent<Roullate_0_HistList>().TxtMyNumber.color = Color.red;
                    }
                }
                for (int j = 0; j < BlackNumberList.Count; j++)
                {
                    if (MyNumber.Equals(BlackNumberList[j]))
                    {
                        CardWIn_History_List[i - 1].GetComponent<Roullate_0_HistList>().TxtMyNumber.color = Color.white;
                    }
                }
            }
        }
    }

}
