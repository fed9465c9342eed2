/*
 * Fills the win-history strip from a server message and saves the raw message under
 * "LastHist16Card_Data" in PlayerPrefs. Each last_win_cards entry, stripped of trim_char_arry, has
 * the form type-value|multiplier. Entry i fills slot i of CardWIn_History_List, so the list needs
 * a slot for every entry.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using static Casino_Config;
public class Lucky16_CardHistoryManager : MonoBehaviour
{
    public static Lucky16_CardHistoryManager Inst;
    public List<GameObject> CardWIn_History_List;
    private string DataCard;
    private string HistCardName;
    private string HistCardType;
    // Use this for initialization
    void Start()
    {
        Inst = this;
    }

    public void SET_HISTO(JSONObject data)
    {
        PlayerPrefs.SetString("LastHist16Card_Data", data.ToString());
        // Walks from the last entry to the first. Example: "c-12|2" loads Cards/cardQ, Cards/iconC
        // and XValues/2; a multiplier of 0 hides the X image instead.
        for (int i = data.GetField("last_win_cards").Count; i > 0; i--)
        {
            DataCard = data.GetField("last_win_cards")[i - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            string[] FirstSplit = DataCard.Split('|');
            string cardType_cardValue = FirstSplit[0];
            string X_value = FirstSplit[1];
            string[] secondSplit = cardType_cardValue.Split('-');
            string cardType = secondSplit[0];
            // Only types c, f, k, l and values 11 to 14 set the icon and name below (k becomes B,
            // and the values become J, Q, K, A). Anything else keeps the letter left by the
            // previous entry or call, since both are fields.
            int cardValue = int.Parse(secondSplit[1]);
            //--- TYPE
            if (cardType.Equals("c"))
            {
                HistCardType = "C";
            }
            else if (cardType.Equals("f"))
            {
                HistCardType = "F";
            }
            else if (cardType.Equals("k"))
            {
                HistCardType = "B";
            }
            else if (cardType.Equals("l"))
            {
                HistCardType = "L";
            }
            //--- Name
            if (cardValue.Equals(11))
            {
                HistCardName = "J";
            }
            else if (cardValue.Equals(12))
            {
                HistCardName = "Q";
            }
            else if (cardValue.Equals(13))
            {
                HistCardName = "K";
            }
            else if (cardValue.Equals(14))
            {
                HistCardName = "A";
            }

            //SET DATA

            CardWIn_History_List[i - 1].transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/card" + HistCardName);
            CardWIn_History_List[i - 1].transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/icon" + HistCardType);

            if (int.Parse(X_value) != 0)
            {
                CardWIn_History_List[i - 1].GetComponent<Lucky16_HistoryCards>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + X_value));
            }
            else
            {
                CardWIn_History_List[i - 1].GetComponent<Lucky16_HistoryCards>().HIDE_X_IMAGE();
            }
        }
    }
}
