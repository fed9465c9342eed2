/*
 * One number cell of the bet board. BetBox is scaled to zero while hidden and to one while shown.
 * Txt_MyBet holds the cell's bet as integer text, with empty meaning no bet. The player's balance
 * and total play chips live as text in Fun_Manager, and every handler parses and rewrites them, so
 * they must always hold numbers. Left clicks add the selected chip amount, right clicks remove it
 * or the whole bet, and double adds the bet again. The add and double handlers keep a cell's bet
 * at 5000 or below. Where Play_Plus is false, the play-chip total restarts from 0 before a new bet
 * is added.
 */
using UnityEngine.UI;
using UnityEngine;
public class Fun_0To9_NumberHendler : MonoBehaviour
{
    public static Fun_0To9_NumberHendler Inst;

    public GameObject BetBox;
    public Text Txt_MyBet;
    /// <summary>
    /// Empty means there is no bet to repeat; it is only reset here, never set.
    /// </summary>
    public string My_Last_BetValue;


    void Start()
    {
        Inst = this;
        My_Last_BetValue = "";
        // Needs a child named BetBox whose first child carries a Text; otherwise this throws.
        BetBox = transform.Find("BetBox").gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";

    }

    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        // Taken when the box is hidden. It shows the box and replaces the bet with the selected
        // amount. For example, with balance 1000 and chip 100, the bet becomes 100, play chips
        // rise by 100 and the balance becomes 900.
        if (BetBox.transform.localScale.x == 0 && float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) >= Fun_Manager.Inst.Selected_Bet_Amount)
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = Fun_Manager.Inst.Selected_Bet_Amount.ToString();

            if (!Fun_Manager.Inst.Play_Plus)
            {
                Fun_Manager.Inst.TxtPlayChips.text = "0";
                Fun_Manager.Inst.Play_Plus = true;
            }
            Fun_Manager.Inst.TxtPlayChips.text = (int.Parse(Fun_Manager.Inst.TxtPlayChips.text) + Fun_Manager.Inst.Selected_Bet_Amount).ToString();
            Fun_Manager.Inst.TxtTotalBalance.text = (float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) - Fun_Manager.Inst.Selected_Bet_Amount).ToString();

        }

        else if (float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) >= Fun_Manager.Inst.Selected_Bet_Amount && int.Parse(Txt_MyBet.text.ToString()) + Fun_Manager.Inst.Selected_Bet_Amount <= 5000)
        {

            // Taken when the box is already shown. It adds only if the balance covers the chip and
            // the new bet stays at most 5000, so 4950 plus 100 is refused.
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) + Fun_Manager.Inst.Selected_Bet_Amount).ToString();

            if (!Fun_Manager.Inst.Play_Plus)
            {
                Fun_Manager.Inst.TxtPlayChips.text = "0";
                Fun_Manager.Inst.Play_Plus = true;
            }

            Fun_Manager.Inst.TxtPlayChips.text = (int.Parse(Fun_Manager.Inst.TxtPlayChips.text) + Fun_Manager.Inst.Selected_Bet_Amount).ToString();
            Fun_Manager.Inst.TxtTotalBalance.text = (float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) - Fun_Manager.Inst.Selected_Bet_Amount).ToString();

        }

    }

    public void On_Click_Right_Mouse()
    {
        // Removes the whole bet, returning its amount to the balance and taking it off play chips;
        // an empty box is just hidden.
        if (Txt_MyBet.text != "")
        {
            BetBox.transform.localScale = Vector3.zero;
            Fun_Manager.Inst.TxtPlayChips.text = (int.Parse(Fun_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text.ToString())).ToString();
            Fun_Manager.Inst.TxtTotalBalance.text = (float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text.ToString())).ToString();
            Txt_MyBet.text = "";
            Fun_Manager.Inst.Play_Plus = true;

        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            Fun_Manager.Inst.Play_Plus = true;

        }
    }

    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        // Takes one chip off only while the bet is larger than the chip. Bet 300 with chip 100
        // leaves 200, but bet 100 with chip 100 falls through and clears the cell with a full
        // refund.
        if (Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text.ToString()) > Fun_Manager.Inst.Selected_Bet_Amount)
        {
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) - Fun_Manager.Inst.Selected_Bet_Amount).ToString();

            if (!Fun_Manager.Inst.Play_Plus)
            {
                Fun_Manager.Inst.Play_Plus = true;
            }

            Fun_Manager.Inst.TxtPlayChips.text = (int.Parse(Fun_Manager.Inst.TxtPlayChips.text) - Fun_Manager.Inst.Selected_Bet_Amount).ToString();
            Fun_Manager.Inst.TxtTotalBalance.text = (float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) + Fun_Manager.Inst.Selected_Bet_Amount).ToString();


        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            if (Txt_MyBet.text != "")
            {
                Fun_Manager.Inst.TxtPlayChips.text = (int.Parse(Fun_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text.ToString())).ToString();
                Fun_Manager.Inst.TxtTotalBalance.text = (float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text.ToString())).ToString();

            }
            Txt_MyBet.text = "";
            Fun_Manager.Inst.Play_Plus = true;

        }
    }

    public void IM_DOUBLE()
    {

        // Stays 0 for an empty box, and then the condition below fails before any parse.
        int BOX_MONEY_VALUE = 0;
        if (Txt_MyBet.text != "")
        {
            BOX_MONEY_VALUE = int.Parse(Txt_MyBet.text);
        }

        // Doubling needs the balance to cover both the chip and the current bet, and the doubled
        // bet must be at most 5000. For example, 400 becomes 800, the balance drops by 400 and
        // play chips rise by 400.
        if (Txt_MyBet.text != "" && ((float.Parse(Fun_Manager.Inst.TxtTotalBalance.text)) >= Fun_Manager.Inst.Selected_Bet_Amount) && (float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) >= BOX_MONEY_VALUE && ((int.Parse(Txt_MyBet.text) + int.Parse(Txt_MyBet.text)) <= 5000)))
        {
            int Con_1 = int.Parse(Txt_MyBet.text);
            Debug.Log("C1 :" + Con_1);
            Debug.Log("C2 :" + BOX_MONEY_VALUE);


            int SUM = (Con_1 + BOX_MONEY_VALUE);

            Debug.Log("SUM :" + SUM);

            Txt_MyBet.text = SUM.ToString();
            Fun_Manager.Inst.TxtTotalBalance.text = (float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) - BOX_MONEY_VALUE).ToString();
            Fun_Manager.Inst.TxtPlayChips.text = (int.Parse(Fun_Manager.Inst.TxtPlayChips.text) + BOX_MONEY_VALUE).ToString();

        }

    }

    /// <summary>
    /// Hides and empties the cell without touching the balance or play chips, unlike the
    /// right-click handlers.
    /// </summary>
    public void IM_CLEAR()
    {
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";
        Fun_Manager.Inst.Play_Plus = true;

    }

    /// <summary>
    /// Restores the last bet in place of any current one and adds it to play chips, but does not
    /// take it from the balance, unlike REPET_LAST_BET.
    /// </summary>
    public void REPET_LAST_BET_Start()
    {
        if (My_Last_BetValue != string.Empty && float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Fun_Manager.Inst.TxtPlayChips.text = (int.Parse(Fun_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
        }
    }

    public void REPET_LAST_BET()
    {
        // Same restore, with the last bet also deducted from the balance. For example, last bet
        // 200 and balance 1000 leave 800.
        if (My_Last_BetValue != string.Empty && float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Fun_Manager.Inst.TxtPlayChips.text = (int.Parse(Fun_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
            Fun_Manager.Inst.TxtTotalBalance.text = (float.Parse(Fun_Manager.Inst.TxtTotalBalance.text) - int.Parse(My_Last_BetValue)).ToString();

        }
    }

}
