/*
 * Fills the row of recent winning-number cells from the server's last_win_cards list and saves the
 * raw data string in PlayerPrefs. Each entry is split into a number and a multiplier. The number
 * sets the cell's text and its colour, which comes from the Red and Black lists set in the
 * Inspector. The multiplier either loads a sprite or hides the image.
 */
using System.Collections.Generic;
using UnityEngine;

public class EU_10Card_History : MonoBehaviour
{
    public static EU_10Card_History Inst;

    public List<GameObject> CardWIn_History_List;
    public List<string> RedNumberList;
    public List<string> BlackNumberList;
    string DataCard;

    void Start()
    {
        Inst = this;
    }

    public void SET_HISTO(JSONObject data)
    {
        PlayerPrefs.SetString("LastHistEU_Data", data.ToString());
        // Walks from the last entry to the first and writes entry k into cell k. The cell list
        // must be at least as long as last_win_cards.
        for (int i = data.GetField("last_win_cards").Count; i > 0; i--)
        {
            DataCard = data.GetField("last_win_cards")[i - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            // Each entry reads as number|multiplier. For example, "32|5" shows 32 with sprite
            // XValues/5. An entry without '|' throws on splitVar[1].
            string[] splitVar = DataCard.Split('|');
            string FIRST_DATA = splitVar[0];
            string SECOND_DATA = splitVar[1];
            
            CardWIn_History_List[i - 1].GetComponent<EU_HistList>().TxtMyNumber.text = FIRST_DATA;
            if (int.Parse(SECOND_DATA) != 0)
            {
                CardWIn_History_List[i - 1].GetComponent<EU_HistList>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + SECOND_DATA));
            }
            else
            {
                CardWIn_History_List[i - 1].GetComponent<EU_HistList>().HIDE_X_IMAGE();
            }

            if (FIRST_DATA == "0")
            {
                CardWIn_History_List[i - 1].GetComponent<EU_HistList>().TxtMyNumber.color = Color.green;
            }
            else
            {
                // A number that is in neither list keeps whatever colour its cell already had.
                for (int j = 0; j < RedNumberList.Count; j++)
                {

                    if (FIRST_DATA.Equals(RedNumberList[j]))
                    {
                        CardWIn_History_List[i - 1].GetComponent<EU_HistList>().TxtMyNumber.color = Color.red;
                    }
                }

                for (int j = 0; j < BlackNumberList.Count; j++)
                {
                    if (FIRST_DATA.Equals(BlackNumberList[j]))
                    {
                        CardWIn_History_List[i - 1].GetComponent<EU_HistList>().TxtMyNumber.color = Color.white;
                    }
                }
            }
        }
    }
}
