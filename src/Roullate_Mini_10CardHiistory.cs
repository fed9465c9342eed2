/*
 * Shows the most recent winning numbers. SET_HISTO saves the raw JSON under a PlayerPrefs key,
 * then writes each number|multiplier entry of last_win_cards into the matching slot of
 * CardWIn_History_List. For each slot it shows or hides a multiplier sprite and colours the number
 * by whether it appears in the red or black list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Roullate_Mini_10CardHiistory : MonoBehaviour
{
    public static Roullate_Mini_10CardHiistory Inst;
    public List<GameObject> CardWIn_History_List;
    public List<string> RedNumberList, BlackNumberList;
    string DataCard;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }
    public void SET_HISTO(JSONObject data)
    {
        PlayerPrefs.SetString("LastHistMini_Data", data.ToString());
        // Walks from the last entry down to the first, and entry k fills slot k, so the slot list
        // needs at least as many items as there are entries.
        for (int i = data.GetField("last_win_cards").Count; i > 0; i--)
        {
            DataCard = data.GetField("last_win_cards")[(i - 1)].ToString().Trim(Casino_Config.Inst.trim_char_arry);

            // Example: "10|01" gives number "10" and XValue "01". That parses to 1, so the sprite
            // at Resources path XValues/01 is shown. An entry with no '|' makes Hist[1] throw
            // IndexOutOfRangeException.
            string[] Hist = DataCard.Split('|');//10|01
            var LocalCard = Hist[0];
            var XValue = Hist[1];
            CardWIn_History_List[(i - 1)].GetComponent<Roullate_Mini_HistList>().TxtMyNumber.text = LocalCard;

            if (int.Parse(XValue) != 0)
            {
                CardWIn_History_List[(i - 1)].GetComponent<Roullate_Mini_HistList>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + XValue));
            }
            else{
                CardWIn_History_List[(i - 1)].GetComponent<Roullate_Mini_HistList>().HIDE_X_IMAGE();
            }
            // A number found in neither list keeps the slot's previous colour.
            if (LocalCard == "0" || LocalCard == "00")
            {
                CardWIn_History_List[(i - 1)].GetComponent<Roullate_Mini_HistList>().TxtMyNumber.color = Color.green;
            }
            else
            {
                for (int j = 0; j < RedNumberList.Count; j++)
                {
                    if (LocalCard.Equals(RedNumberList[j]))
                    {
                        CardWIn_History_List[(i - 1)].GetComponent<Roullate_Mini_HistList>().TxtMyNumber.color = Color.red;
                    }
                }

                for (int j = 0; j < BlackNumberList.Count; j++)
                {
                    if (LocalCard.Equals(BlackNumberList[j]))
                    {
                        CardWIn_History_List[(i - 1)].GetComponent<Roullate_Mini_HistList>().TxtMyNumber.color = Color.white;
                    }
                }
            }


        }
    }
}
