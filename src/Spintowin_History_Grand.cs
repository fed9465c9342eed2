/*
 * Fills a fixed set of history card slots from the server's last_win_cards list and saves the raw
 * reply in PlayerPrefs under LastHistSTW_Data. Each entry is trimmed and split on '|' into card
 * number, multiplier and time. The number colours the card's background, and the multiplier shows
 * or hides an image. Entry i writes to slot i, so WIn_History_List must have at least as many
 * slots as there are entries.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using System;

public class Spintowin_History_Grand : MonoBehaviour {
    public static Spintowin_History_Grand Inst;

    public List<GameObject> WIn_History_List;
    string DataCard;
    string Hist_Number;
    [SerializeField] private Sprite RedPrite, YellowSprite, BlackSprite, WhiteSprite;
    void Start() {
        Inst = this;
    }

    public void SET_HISTO(JSONObject data) {
        PlayerPrefs.SetString("LastHistSTW_Data", data.ToString());
        // The loop runs from the last entry down to the first and indexes slots with len - 1, so
        // entry and slot positions always match.
        for (int len = (data.GetField("last_win_cards").Count); len > 0; len--) {
            DataCard = data.GetField("last_win_cards")[len - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            // Each entry needs at least three '|' fields. For example "4|2|10:15" gives card 4,
            // multiplier 2 and time 10:15.
            string[] words = DataCard.Split('|');
            string CardNumber = words[0];
            string Xfactor = words[1];
            string cardTime = words[2];
            WIn_History_List[len - 1].GetComponent<Spintowin_histCard_Grand>().TxtCard_No.text = CardNumber;
            WIn_History_List[len - 1].GetComponent<Spintowin_histCard_Grand>().Txt_Hist_Time.text = cardTime;

            // The multiplier must parse as an int, or int.Parse throws. A nonzero value loads the
            // sprite named after it from Resources/XValues, so "2" loads XValues/2.
            if (int.Parse(Xfactor) != 0) {
                WIn_History_List[len - 1].GetComponent<Spintowin_histCard_Grand>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + Xfactor));
            } else {
                WIn_History_List[len - 1].GetComponent<Spintowin_histCard_Grand>().HIDE_X_IMAGE();
            }

            // Colour comes from exact string matches: "0" is black, "2", "4" and "5" are red, "6",
            // "7" and "8" are yellow, and any other value is white.
            if (CardNumber == "0")
                WIn_History_List[len - 1].GetComponent<Spintowin_histCard_Grand>().TxtCard_No.transform.parent.GetComponent<Image>().sprite = BlackSprite;
            else if (CardNumber == "2" || CardNumber == "4" || CardNumber == "5") {
                WIn_History_List[len - 1].GetComponent<Spintowin_histCard_Grand>().TxtCard_No.transform.parent.GetComponent<Image>().sprite = RedPrite;
            } else if (CardNumber == "6" || CardNumber == "7" || CardNumber == "8")
                WIn_History_List[len - 1].GetComponent<Spintowin_histCard_Grand>().TxtCard_No.transform.parent.GetComponent<Image>().sprite = YellowSprite;
            else
                WIn_History_List[len - 1].GetComponent<Spintowin_histCard_Grand>().TxtCard_No.transform.parent.GetComponent<Image>().sprite = WhiteSprite;
        }
    }

}
