/*
 * Shows the most recent winning roulette results in a fixed set of history slot objects. It also
 * holds the red and black number lists that Roullate00_Result_Spinner reads. SET_HISTO stores the
 * raw payload in PlayerPrefs and then splits each entry into a number and an x value. The x value
 * shows a sprite or hides it, and the number sets the text color.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class Roullate00_NumberHistory_Manager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this object's Start has run.
    /// </summary>
    public static Roullate00_NumberHistory_Manager Inst;

    //List Managing
    //******* Last Wining Card History ***********
    public List<GameObject> CardWIn_History_List;
    /// <summary>
    /// These lists decide text color. A number in neither list keeps whatever color its slot had
    /// before.
    /// </summary>
    public List<string> RedNumberList;
    public List<string> BlackNumberList;


    private string DataCard;

    void Start()
    {
        Inst = this;
    }
    public void SET_HISTO(JSONObject data)
    {

        // The raw payload is saved before any parsing, so it is stored even if a later entry
        // throws.
        PlayerPrefs.SetString("LastHist_Data", data.ToString());
        //Last Win Card
        for (int i = (data.GetField("last_win_cards").Count); i > 0; i--)
        {
            DataCard = data.GetField("last_win_cards")[(i - 1)].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            // Entries take the form "number|x". For example, "17|2" gives Number "17" and x_Value
            // "2". An entry with no '|' makes splitValues[1] throw.
            string[] splitValues = DataCard.Split('|');
            string Number = splitValues[0];
            string x_Value = splitValues[1];
            CardWIn_History_List[(i - 1)].GetComponent<Roullate00_HistoryList>().TxtMyNumber.text = Number;
            // int.Parse throws on non-numeric text. A non-zero value such as 2 loads the sprite at
            // Resources path "XValues/2".
            if (int.Parse(x_Value) != 0)
            {
                CardWIn_History_List[(i - 1)].GetComponent<Roullate00_HistoryList>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + x_Value));
            }
            else
            {
                CardWIn_History_List[(i - 1)].GetComponent<Roullate00_HistoryList>().HIDE_X_IMAGE();
            }

            // 0 and 00 turn green and skip both list checks.
            if (Number == "0" || Number == "00")
            {
                CardWIn_History_List[(i - 1)].GetComponent<Roullate00_HistoryList>().TxtMyNumber.color = Color.green;
            }
            else
            {

                for (int j = 0; j < RedNumberList.Count; j++)
                {
                    if (Number.Equals(RedNumberList[j]))
                    {
                        CardWIn_History_List[(i - 1)].GetComponent<Roullate00_HistoryList>().TxtMyNumber.color = Color.red;
                    }
                }
                for (int k = 0; k < BlackNumberList.Count; k++)
                {
                    if (Number.Equals(BlackNumberList[k]))
                    {
                        CardWIn_History_List[(i - 1)].GetComponent<Roullate00_HistoryList>().TxtMyNumber.color = Color.white;
                    }
                }
            }

        }
    }
}
