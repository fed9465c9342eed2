/*
 * Fills the win-history cards from a server message and saves the raw message in PlayerPrefs. Each
 * last_win_cards entry is a "number|multiplier" string: the number goes on the card at the same
 * index, and the multiplier picks a sprite from Resources/XValues.
 */
using System.Collections.Generic;
using UnityEngine;

public class Fun_History : MonoBehaviour
{

    public static Fun_History Inst;
    public List<GameObject> WIn_History_List;
    string DataCard, Hist_Number;
    void Start()
    {
        Inst = this;
    }
    public void SET_HISTO(JSONObject data)
    {
        PlayerPrefs.SetString("LastHistfun_Data", data.ToString());

        // Runs from the last entry to the first, with entry i-1 filling card i-1. WIn_History_List
        // therefore needs at least as many cards as there are entries.
        for (int i = data.GetField("last_win_cards").Count; i > 0; i--)
        {
            DataCard = data.GetField("last_win_cards")[i - 1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            // For example, "7|2" after trimming gives number "7" and multiplier "2", which loads
            // XValues/2.
            string[] parts = DataCard.Split(char.Parse("|"));
            string number = parts[0];
            string Mul_value = parts[1];
            WIn_History_List[i - 1].GetComponent<Fun_HistCard>().TxtCard_No.text = number;
            // Outside FunTarget_Three a multiplier of 0 hides the image. int.Parse throws if the
            // part is not an integer.
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "FunTarget_Three")
            {
                if (int.Parse(Mul_value) != 0)

                    WIn_History_List[i - 1].GetComponent<Fun_HistCard>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + Mul_value));

                else
                    WIn_History_List[i - 1].GetComponent<Fun_HistCard>().HIDE_X_IMAGE();
            }
            else
            {

                // In FunTarget_Three the image is always shown, so XValues/0 is loaded for a zero
                // multiplier.
                WIn_History_List[i - 1].GetComponent<Fun_HistCard>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + Mul_value));
            }
        }

    }


}
