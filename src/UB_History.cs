/*
 * Saves the received history JSON under "LastHistUB_Data" and fills the history slots from its
 * "last_win_cards" array. Each entry has the form "name|type". The name picks the card sprite. A
 * non-zero type shows a multiplier image, and zero hides it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UB_History : MonoBehaviour
{
    public static UB_History Inst;
    public List<GameObject> WIn_History_List;
    string DataCard, HistCardName, HistCardType;
    void Start()
    {
        Inst = this;
    }
    public void SET_HISTO(JSONObject data)
    {
        PlayerPrefs.SetString("LastHistUB_Data", data.ToString());
        // Walks from the last entry to the first. Entry i-1 always fills slot i-1, so there must
        // be at least as many slots as entries.
        for (int i = data.GetField("last_win_cards").Count; i > 0; i--)
        {
            DataCard = data.GetField("last_win_cards")[i-1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            string[] fruits = DataCard.Split('|');
            string cardname = fruits[0];
            string cardtype = fruits[1];
            WIn_History_List[i - 1].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("UnderBahar/HistoryCard/" + cardname);
            // For example, the entry "X|2" loads the sprite "XValues/2", while "X|0" hides the
            // image.
            if (int.Parse(cardtype) != 0)
            {
                WIn_History_List[i - 1].GetComponent<Ub_HistCard>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + cardtype));
            }
            else
            {
                WIn_History_List[i - 1].GetComponent<Ub_HistCard>().HIDE_X_IMAGE();
            }
        }
    }
}
