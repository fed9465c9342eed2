/*
 * Places and removes chip bets on one betting cell of the board, showing the staked amount in a
 * BetBox child that is hidden by scaling it to zero. Left click adds the currently selected chip
 * amount from Lucky12_Manager, and right click subtracts it or clears the cell. Bets on ordinary
 * cells move that amount between the balance text and the play-chips text. Column and Row cells
 * pass each click to their child cells first and then only update their own label, so the totals
 * change once per child cell. All amounts are held in UI Text fields and parsed again on every
 * click.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class KQJ_Number_Henlder : MonoBehaviour
{
    /// <summary>
    /// Static slot overwritten by whichever instance runs Start last, so with many cells it refers
    /// to just one of them.
    /// </summary>
    public static KQJ_Number_Henlder Inst;

    /// <summary>
    /// Child cells that a Column or Row cell drives; ignored for other box types.
    /// </summary>
    public List<KQJ_Number_Henlder> All_Click_ChildBox;

    public GameObject BetBox;
    public Text Txt_MyBet;

    /// <summary>
    /// Any value other than "Column" or "Row" is treated as a single cell that moves money between
    /// balance and play chips.
    /// </summary>
    public string BoxType;  //  For column and Row Click........

    /// <summary>
    /// Amount restored by REPET_LAST_BET; Start resets it to empty, which makes that method do
    /// nothing until another value is assigned.
    /// </summary>
    public string My_Last_BetValue;

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        My_Last_BetValue = "";
        // Requires a child named BetBox whose first child holds a Text component.
        BetBox = transform.Find("BetBox").gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";
    }

    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {

        // Children are handled before this cell, so each child adjusts balance and play chips on
        // its own.
        if (BoxType.Equals("Column") || BoxType.Equals("Row"))
        {
            for (int i = 0; i < All_Click_ChildBox.Count; i++)
            {
                All_Click_ChildBox[i].ON_CLICK_LEFT_MOUSE_BUTTON();
            }
        }
        
        // A zero x scale marks an empty cell, and the first click opens it with one chip. Example:
        // balance 100 and selected chip 5 give label "5", play chips +5 and balance 95.
        if(BetBox.transform.localScale.x == 0 && float.Parse(Lucky12_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Lucky12_Manager.Inst.TxtTotalBalance.text) >= Lucky12_Manager.Inst.Selected_Bet_Amount)
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = Lucky12_Manager.Inst.Selected_Bet_Amount.ToString();

            if (BoxType != "Column" && BoxType != "Row")
            {
                // Play_Plus false means the play-chips display still holds an earlier figure, so
                // it is zeroed once before adding.
                if (!Lucky12_Manager.Inst.Play_Plus)
                {
                    Lucky12_Manager.Inst.TxtPlayChips.text = "0";
                    Lucky12_Manager.Inst.Play_Plus = true;
                }

                Lucky12_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky12_Manager.Inst.TxtPlayChips.text) + Lucky12_Manager.Inst.Selected_Bet_Amount).ToString();
                Lucky12_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky12_Manager.Inst.TxtTotalBalance.text) - Lucky12_Manager.Inst.Selected_Bet_Amount).ToString();
            }
        }
        else
        {
            // Cell already open: the chip is added to its label, so "5" with chip 10 becomes "15".
            if (float.Parse(Lucky12_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Lucky12_Manager.Inst.TxtTotalBalance.text) >= Lucky12_Manager.Inst.Selected_Bet_Amount)
            {
                Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) + Lucky12_Manager.Inst.Selected_Bet_Amount).ToString();

                if (BoxType != "Column" && BoxType != "Row")
                {
                    if (!Lucky12_Manager.Inst.Play_Plus)
                    {
                        Lucky12_Manager.Inst.TxtPlayChips.text = "0";
                        Lucky12_Manager.Inst.Play_Plus = true;
                    }

                    Lucky12_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky12_Manager.Inst.TxtPlayChips.text) + Lucky12_Manager.Inst.Selected_Bet_Amount).ToString();
                    Lucky12_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky12_Manager.Inst.TxtTotalBalance.text) - Lucky12_Manager.Inst.Selected_Bet_Amount).ToString();
                }
            }
        }
    }

    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        if (BoxType.Equals("Column") || BoxType.Equals("Row"))
        {
            for (int i = 0; i < All_Click_ChildBox.Count; i++)
            {
                All_Click_ChildBox[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
            }
        }

       // Only a bet larger than one chip is reduced; an equal or smaller amount falls to the else
       // branch and clears the whole cell. Example: bet 15 with chip 5 becomes 10, while bet 5
       // with chip 5 clears.
       if(Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text.ToString()) > Lucky12_Manager.Inst.Selected_Bet_Amount)
        {
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) - Lucky12_Manager.Inst.Selected_Bet_Amount).ToString();

            if (BoxType != "Column" && BoxType != "Row")
            {
                if (!Lucky12_Manager.Inst.Play_Plus)
                {
                    Lucky12_Manager.Inst.Play_Plus = true;
                }

                Lucky12_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky12_Manager.Inst.TxtPlayChips.text) - Lucky12_Manager.Inst.Selected_Bet_Amount).ToString();
                Lucky12_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky12_Manager.Inst.TxtTotalBalance.text) + Lucky12_Manager.Inst.Selected_Bet_Amount).ToString();
            }
        }
        else
        {
            // The full label amount is refunded to balance and removed from play chips before the
            // label is blanked; the empty-text check avoids parsing "" on a cell that is already
            // empty.
            BetBox.transform.localScale = Vector3.zero;

            if (BoxType != "Column" && BoxType != "Row" && Txt_MyBet.text != "")
            {
                Lucky12_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky12_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
                Lucky12_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky12_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text)).ToString();
            }

            Txt_MyBet.text = "";
            Lucky12_Manager.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Doubles the label by adding it to itself, so 20 becomes 40, when the balance is positive and
    /// at least one chip; the balance and play-chips texts are not changed here.
    /// </summary>
    public void IM_DOUBLE()
    {
        if (Txt_MyBet.text != "" && float.Parse(Lucky12_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Lucky12_Manager.Inst.TxtTotalBalance.text) >= Lucky12_Manager.Inst.Selected_Bet_Amount)
        {
            int Currernt_Value = int.Parse(Txt_MyBet.text);

            int duble_Value = int.Parse(Txt_MyBet.text);

            Debug.Log("C1 :" + Currernt_Value);
            Debug.Log("C2 :" + duble_Value);

            int sum = Currernt_Value + duble_Value;

            Debug.Log("SUM :" + sum);

           

            Txt_MyBet.text = sum.ToString();
        }
    }

    /// <summary>
    /// Hides and blanks the cell without changing balance or play chips.
    /// </summary>
    public void IM_CLEAR()
    {
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";
        Lucky12_Manager.Inst.Play_Plus = true;
    }

    /// <summary>
    /// Single cells only: reopens the cell with My_Last_BetValue and adds that amount to play
    /// chips; the balance text is not changed here.
    /// </summary>
    public void REPET_LAST_BET()
    {
        if (BoxType != "Column" && BoxType != "Row")
        {
            if (My_Last_BetValue != string.Empty)
            {
                BetBox.transform.localScale = Vector3.one;
                Txt_MyBet.text = "";
                Txt_MyBet.text = My_Last_BetValue;

                Lucky12_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky12_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
            }
        }
    }


}
