/*
 * Each instance is one clickable bet box on a coupon board. A left click places or raises a bet by
 * the manager's Selected_Bet_Amount, and a right click lowers it by that amount or clears it. The
 * bet is stored only as text in Txt_MyBet, where an empty string means no bet, and BetBox is shown
 * at scale one or hidden at scale zero. Boxes whose BoxType is "Column" or "Row" first pass the
 * click to every box in All_Click_ChildBox. They never change the shared TxtPlayChips total, so
 * the total moves only through individual boxes. Start must run before any click, since it looks
 * up BetBox and Txt_MyBet.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class KQJ_Coupen_Number_Henlder : MonoBehaviour
{
    /// <summary>
    /// Each box's Start writes itself here, so this points at whichever box started last.
    /// </summary>
    public static KQJ_Coupen_Number_Henlder Inst;
    public List<KQJ_Coupen_Number_Henlder> All_Click_ChildBox;
    public GameObject BetBox;
    public Text Txt_MyBet;
    public string BoxType;
    public string My_Last_BetValue;

    private void Start()
    {
        Inst = this;
        My_Last_BetValue = "";
        // BetBox must be a direct child named "BetBox", and its first child must carry the Text
        // that shows the bet.
        BetBox = transform.Find("BetBox").gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";
    }

    //-----------------------Left Click ON Box-----------------------------
    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        // A row or column box forwards the click to its children and then still updates its own
        // BetBox below.
        if (BoxType.Equals("Column") || BoxType.Equals("Row"))
        {
            for (int i = 0; i < All_Click_ChildBox.Count; i++)
            {
                All_Click_ChildBox[i].ON_CLICK_LEFT_MOUSE_BUTTON();
            }
        }

        // A scale of zero means the box holds no bet, so the first click sets the amount instead
        // of adding to it.
        if (BetBox.transform.localScale.x == 0)
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = Lucky12_Coupen_Manager.Inst.Selected_Bet_Amount.ToString();

            if (!BoxType.Equals("Column") && !BoxType.Equals("Row"))
            {
                // While Play_Plus is false, the shared total restarts from "0" before this bet is
                // added, and the flag is then set so later clicks add to it.
                if (!Lucky12_Coupen_Manager.Inst.Play_Plus)
                {
                    Lucky12_Coupen_Manager.Inst.TxtPlayChips.text = "0";
                    Lucky12_Coupen_Manager.Inst.Play_Plus = true;
                }
                // For example, with an amount of 10 and a total of "20", the total becomes "30".
                Lucky12_Coupen_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky12_Coupen_Manager.Inst.TxtPlayChips.text) + Lucky12_Coupen_Manager.Inst.Selected_Bet_Amount).ToString();
            }
        }
        else
        {
            // This adds one step to the bet already shown, so "10" with a step of 5 becomes "15".
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) + Lucky12_Coupen_Manager.Inst.Selected_Bet_Amount).ToString();
            if (!BoxType.Equals("Column") && !BoxType.Equals("Row"))
            {
                if (!Lucky12_Coupen_Manager.Inst.Play_Plus)
                {
                    Lucky12_Coupen_Manager.Inst.TxtPlayChips.text = "0";
                    Lucky12_Coupen_Manager.Inst.Play_Plus = true;
                }
                Lucky12_Coupen_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky12_Coupen_Manager.Inst.TxtPlayChips.text) + Lucky12_Coupen_Manager.Inst.Selected_Bet_Amount).ToString();
            }
        }
    }


    //-----------------------Right Click ON Box-----------------------------
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        if (BoxType.Equals("Column") || BoxType.Equals("Row"))
        {
            for (int i = 0; i < All_Click_ChildBox.Count; i++)
            {
                All_Click_ChildBox[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
            }
        }

        // A bet larger than one step is reduced by one step: "30" with a step of 10 becomes "20".
        // A bet of "10" with the same step, or an empty bet, falls through to a full clear.
        if (Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text.ToString()) > Lucky12_Coupen_Manager.Inst.Selected_Bet_Amount)
        {
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) - Lucky12_Coupen_Manager.Inst.Selected_Bet_Amount).ToString();
            if (!BoxType.Equals("Column") && !BoxType.Equals("Row"))
            {
                if (!Lucky12_Coupen_Manager.Inst.Play_Plus)
                {
                    Lucky12_Coupen_Manager.Inst.Play_Plus = true;
                }
                Lucky12_Coupen_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky12_Coupen_Manager.Inst.TxtPlayChips.text) - Lucky12_Coupen_Manager.Inst.Selected_Bet_Amount).ToString();
            }
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            // The whole remaining bet is taken off the total before the text is emptied. Empty
            // text is skipped, so nothing is parsed.
            if (!BoxType.Equals("Column") && !BoxType.Equals("Row") && Txt_MyBet.text != "")
            {
                Lucky12_Coupen_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky12_Coupen_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
            }
            Txt_MyBet.text = "";
            Lucky12_Coupen_Manager.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Doubles the shown bet, so "15" becomes "30". The shared play chips total is not changed
    /// here.
    /// </summary>
    public void IM_DOUBLE()
    {
        if (Txt_MyBet.text != "")
        {
            int C1 = int.Parse(Txt_MyBet.text);
            int C2 = int.Parse(Txt_MyBet.text);

            Debug.Log("C1 :" + C1);
            Debug.Log("C2 :" + C2);

            int SUM = C1 + C2;
            Debug.Log("SUM :" + SUM);
            Txt_MyBet.text = SUM.ToString();
        }
    }
    /// <summary>
    /// Hides and empties the bet without changing the shared play chips total.
    /// </summary>
    public void IM_CLEAR()
    {
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";
        Lucky12_Coupen_Manager.Inst.Play_Plus = true;
    }

    /// <summary>
    /// Only individual boxes that hold a saved value restore it, and the restored amount is added
    /// to the total.
    /// </summary>
    public void REPET_LAST_BET()
    {
        if (!(BoxType.Equals("Column") || BoxType.Equals("Row")) && My_Last_BetValue != string.Empty)
        {
            BetBox.transform.localScale = UnityEngine.Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Lucky12_Coupen_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky12_Coupen_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
        }
    }

    /// <summary>
    /// Returns true when the box holds a bet, even though the local variable is named not_selected.
    /// </summary>
    public bool SelectedORnot()
    {
        bool not_selected = false;
        if(Txt_MyBet.text == "" )
        {
            not_selected = false;
        }
        else
        {
            not_selected = true;
        }

        return not_selected;
    }
}
