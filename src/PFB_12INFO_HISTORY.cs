/*
 * One row of the ticket history list. SET_DATA fills the row from a JSONObject. It trims each
 * field with Casino_Config's trim characters, splits result_card into a card letter and a suit
 * letter for the sprites, computes End as played minus won, and maps the status code to a label. A
 * click stores the row's ids in Lucky12_GameInfo_Manager and raises SELECTED_HISTORY_ROW. Every
 * enabled row receives that event: the row with the matching ticket id turns green and pushes its
 * details, and all other rows turn white.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
public class PFB_12INFO_HISTORY : MonoBehaviour
{
    public static PFB_12INFO_HISTORY Inst;

    [SerializeField] private Text TxtTick_ID, TxtGame_ID, Txt_Played, Txt_Won, Txt_End, Txt_Status, Txt_Drow_TIme, Txt_Ticket_Time;
    public string _id;
    [SerializeField] private Image IMG_CARD_NAME, IMG_CARD_TYPE;
    /// <summary>
    /// These are fields, so a card number outside 11–14 or an unknown suit letter keeps the value
    /// from an earlier SET_DATA call.
    /// </summary>
    string c_name = "";
    string c_type = "";

    private JSONObject DATA;

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    public void ON_ROW_Click()
    {
        Lucky12_GameInfo_Manager.Inst.SelectedRow_DATA_ID = _id;
        Lucky12_GameInfo_Manager.Inst.SelectedRow_TicketID = TxtTick_ID.text;
        Lucky12_EventSetup.SELECTED_HISTORY_ROW(TxtTick_ID.text);
    }

    private void OnEnable()
    {
        Lucky12_EventSetup.Game_History_Row_Selected += IM_SELECTED;
    }
    public void OnDisable()
    {
        Lucky12_EventSetup.Game_History_Row_Selected -= IM_SELECTED;
    }

    void IM_SELECTED(string TickID)
    {
        // Rows are matched by ticket id text, so rows that share a ticket id all highlight.
        if (TickID.Equals(TxtTick_ID.text))
        {
            this.GetComponent<Image>().color = Color.green;
            Lucky12_GameInfo_Manager.Inst.SET_DetailsPAGE(TxtTick_ID.text, TxtGame_ID.text,Txt_Played.text, IMG_CARD_NAME.sprite, IMG_CARD_TYPE.sprite, Txt_Won.text, DATA);
        }
        else
        {
            this.GetComponent<Image>().color = Color.white;
        }
    }
    void IM_NOT_SELECTED(string TxtName_data)
    {
        this.GetComponent<Image>().color = Color.white;
    }

    public void SET_DATA(JSONObject data)
    {
        DATA = data;
        // An empty result means no card was drawn, and both letters are blanked, which loads
        // "Cards/card" and "Cards/icon".
        string resultCard = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        if (!resultCard.Equals(""))
        {
            // For example, "k-13" gives the type "k" and the number 13, which become "K" and "B"
            // and load "Cards/cardK" and "Cards/iconB". A value without '-' throws here.
            string[] parts = resultCard.Split('-');
            string type = parts[0];
            int number = int.Parse(parts[1]);

            //---------------Digit-----------
            if (number.Equals(11))
            {
                c_name = "J";
            }
            else if (number.Equals(12))
            {
                c_name = "Q";
            }
            else if (number.Equals(13))
            {
                c_name = "K";
            }
            else if (number.Equals(14))
            {
                c_name = "A";
            }

            //---------------ICON-----------
            if (type.Equals("c"))
            {
                c_type = "C";
            }
            else if (type.Equals("f"))
            {
                c_type = "F";
            }
            else if (type.Equals("k"))
            {
                c_type = "B";
            }
            else if (type.Equals("l"))
            {
                c_type = "L";
            }

        }

        else
        {
            c_name = "";
            c_type = "";
        }

        TxtTick_ID.text = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtGame_ID.text = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Played.text = data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Won.text = data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        // Invariant culture parses "." decimals on any device locale. A played amount of 100 and a
        // won amount of 40 show "60".
        Txt_End.text = (double.Parse(Txt_Played.text, CultureInfo.InvariantCulture) - double.Parse(Txt_Won.text, CultureInfo.InvariantCulture)).ToString();

        int status = int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_Drow_TIme.text = data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Ticket_Time.text = data.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        // A status outside 0–4 leaves the previous Txt_Status text in place.
        switch (status)
        {
            case 0:
                Txt_Status.text = "";
                break;

            case 1:
                Txt_Status.text = "Canceled";
                break;

            case 2:
                Txt_Status.text = "Not claim";
                break;

            case 3:
                Txt_Status.text = "Claim";
                break;

            case 4:
                Txt_Status.text = "Loss";
                break;
        }

        // If no sprite exists at that path, Resources.Load returns null and the image is left
        // without a sprite.
        IMG_CARD_NAME.sprite = Resources.Load<Sprite>("Cards/card" + c_name);
        IMG_CARD_TYPE.sprite = Resources.Load<Sprite>("Cards/icon" + c_type);

    }



}
