/*
 * Fills the row of last-win history cards from a server message and saves the raw JSON text to
 * PlayerPrefs. Each entry of "last_win_cards" is trimmed and split on '|' into a number, an X
 * value and a time. The number indexes Fruit_Sprite, and the X value names a sprite under the
 * Resources folder "XValues/".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_History_Coupen : MonoBehaviour
{
    public static Spintowin_History_Coupen Inst;
    public List<GameObject> WIn_History_List;

    private string DataCard;
    private string Hist_Number;
    public List<Sprite> Fruit_Sprite;

    [SerializeField]
    private Sprite RedPrite, YellowSprite, BlackSprite, WhiteSprite;
    private void Start()
    {
        Inst = this;
    }
    public void SET_HISTO(JSONObject data)
    {
        PlayerPrefs.SetString("LastHistSTW_Data",data.ToString());

        // Runs from Count down to 1 and uses index x-1, so WIn_History_List must hold at least as
        // many cards as there are entries.
        for (int x = data.GetField("last_win_cards").Count; x > 0; x--)
        {
            this.DataCard = data.GetField("last_win_cards")[(x - 1)].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            string[] strArray = this.DataCard.Split('|');
            // int.Parse throws if this part is not an integer, and the parsed value must be a
            // valid index into Fruit_Sprite.
            string CardVal_InInt = strArray[0];
            string X_Val = strArray[1];

            WIn_History_List[x-1].GetComponent<Spintowin_histCard_Coupen>().TxtCard_No.text = CardVal_InInt;
            WIn_History_List[x-1].GetComponent<Spintowin_histCard_Coupen>().MyICON.sprite = Fruit_Sprite[int.Parse(CardVal_InInt)];
            WIn_History_List[x-1].GetComponent<Spintowin_histCard_Coupen>().Txt_Time.text = strArray[2];

            WIn_History_List[x - 1].GetComponent<Spintowin_histCard_Coupen>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + X_Val));
            
        }
        
    }
    
}
