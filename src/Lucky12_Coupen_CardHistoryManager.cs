/*
 * Shows the recent winning cards in a fixed list of history slots and saves the raw JSON to
 * PlayerPrefs under "LastHist12Card_Data". Each "last_win_cards" entry is trimmed and split on '|'
 * into a card number, an X value and a time. The card number sets both the slot's text and its
 * fruit sprite. The X value names a sprite loaded from Resources/XValues.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Lucky12_Coupen_CardHistoryManager : MonoBehaviour
{
    public static Lucky12_Coupen_CardHistoryManager Inst;
    public List<GameObject> CardWIn_History_List;
    string DataCard;
    public List<Sprite> Fruit_Sprite;
    void Start()
    {
        Inst = this;
    }

    public void SET_HISTO(JSONObject data)
    {
        PlayerPrefs.SetString("LastHist12Card_Data", data.ToString());
        // Walks the entries from last to first, and entry i-1 fills slot i-1. CardWIn_History_List
        // therefore needs at least as many slots as there are entries.
        for (int i = data.GetField("last_win_cards").Count; i > 0; i--)
        {
            DataCard = data.GetField("last_win_cards")[i - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            // Each entry must split into at least three parts, or the index reads below throw.
            string[] cardoData = DataCard.Split('|');
            string Card_No = cardoData[0];
            string X_Val = cardoData[1];
            CardWIn_History_List[i - 1].GetComponent<Lucky12_Coupen_HistoryCards>().TxtCard_No.text = (Card_No);
            // Card numbers are 1-based, so "3" selects Fruit_Sprite[2]. A non-numeric number makes
            // int.Parse throw.
            CardWIn_History_List[i - 1].GetComponent<Lucky12_Coupen_HistoryCards>().MyICON.sprite = Fruit_Sprite[int.Parse(Card_No)-1];
            CardWIn_History_List[i - 1].GetComponent<Lucky12_Coupen_HistoryCards>().Txt_Time.text = (cardoData[2]);

            // For example, X_Val "2" loads Resources/XValues/2. Resources.Load returns null when
            // no such sprite exists.
            CardWIn_History_List[i - 1].GetComponent<Lucky12_Coupen_HistoryCards>().OPEN_X_IMAGE(Resources.Load<Sprite>(("XValues/" + X_Val)));
        }
    }
}
