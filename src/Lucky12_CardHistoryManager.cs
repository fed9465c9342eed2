/*
 * Fills the row of recent winning cards from a server JSON message. Each entry of last_win_cards
 * is split on '|' into card, multiplier and time, and the card part is split on '-' into a suit
 * code and a value. These are mapped to sprite name letters and loaded from Resources into the
 * matching slot of CardWIn_History_List.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Lucky12_CardHistoryManager : MonoBehaviour
{
    public static Lucky12_CardHistoryManager Inst;

    public List<GameObject> CardWIn_History_List;

    private string DataCard;
    private string HistCardName;
    private string HistCardType;


    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }


    public void SET_HISTO(JSONObject data)
    {
        // Walks the entries from last to first but writes entry i-1 into slot i-1, so slot order
        // matches array order; the list needs at least as many slots as entries.
        for (int i = data.GetField("last_win_cards").Count; i > 0; i--)
        {
            // Trim strips the characters in Casino_Config.Inst.trim_char_arry from both ends
            // before splitting.
            DataCard = data.GetField("last_win_cards")[i - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry);

            string[] fullCardData = DataCard.Split('|');

            string Card = fullCardData[0];
            string X_value = fullCardData[1];
            string EventTime = fullCardData[2];

            string[] CardArray = Card.Split('-');

            string CardType = CardArray[0];
            int CardValue = int.Parse(CardArray[1]);

            // Codes not listed leave HistCardType, and below HistCardName, holding the previous
            // entry's value, because these are fields rather than locals.
            if (CardType.Equals("c")) HistCardType = "C";
            else if (CardType.Equals("f")) HistCardType = "F";
            else if (CardType.Equals("k")) HistCardType = "B";
            else if (CardType.Equals("l")) HistCardType = "L";

            // Only 11 to 14 are mapped to letters, so 12 loads Cards/cardQ.
            if (CardValue.Equals(11)) HistCardName = "J";
            else if (CardValue.Equals(12)) HistCardName = "Q";
            else if (CardValue.Equals(13)) HistCardName = "K";
            else if (CardValue.Equals(14)) HistCardName = "A";

            CardWIn_History_List[i - 1].transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/card" + HistCardName);
            CardWIn_History_List[i - 1].transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/icon" + HistCardType);

            CardWIn_History_List[i - 1].GetComponent<Lucky12_HistoryCards>().TxtTime.text = EventTime;

            // A multiplier of 0 hides the badge; any other value loads the sprite XValues/<value>,
            // such as XValues/2.
            if (int.Parse(X_value) != 0)
            {
                CardWIn_History_List[i - 1].GetComponent<Lucky12_HistoryCards>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + X_value));
            }else
            {
                CardWIn_History_List[i - 1].GetComponent<Lucky12_HistoryCards>().HIDE_X_IMAGE();
            }
        }
    }


}
