/*
 * Handles one digit box on the betting board. Stakes live only as text: this box's bet in
 * Txt_MyBet, the round total in the manager's TxtPlayChips and the balance in TxtTotalBalance.
 * Each is parsed and rewritten on every change, the balance as float and the others as int. Left
 * click adds one chip, and right click takes one back or removes the bet. A BetBox x scale of zero
 * means no bet on this digit. When the manager's Play_Plus is false, the next add resets
 * TxtPlayChips to 0 first.
 */
using UnityEngine;
using UnityEngine.UI;

public class _0To9_NumberHendler_Coupen : MonoBehaviour
{
    public static _0To9_NumberHendler_Coupen Inst;
    public GameObject BetBox;
    public Text Txt_MyBet;
    /// <summary>
    /// Holds the stake that the repeat methods restore; while it is empty they do nothing.
    /// </summary>
    public string My_Last_BetValue;
    void Start()
    {
        Inst = this;
        My_Last_BetValue = "";
        // Expects a child named BetBox whose first child carries the bet text.
        BetBox = transform.Find("BetBox").gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";
    }
    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        // Placing the first chip on an empty box needs a positive balance at least equal to the
        // chip value. For example, balance 100 and chip 5 give bet 5, play chips 5 and balance 95.
        if (BetBox.transform.localScale.x == 0 && float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) > 0 && float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) >= Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount)
        {
            BetBox.transform.localScale = Vector3.one;

            Txt_MyBet.text = Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount.ToString();

            if (!Spintowin_Manager_Coupen.Inst.Play_Plus)
            {
                Spintowin_Manager_Coupen.Inst.TxtPlayChips.text = "0".ToString();
                Spintowin_Manager_Coupen.Inst.Play_Plus = true;
            }
            Spintowin_Manager_Coupen.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Coupen.Inst.TxtPlayChips.text) + Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount).ToString();

            Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) - Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount).ToString();
        }
        else if (float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) > 0 && float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) >= Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount)
        {
            // With the box already showing, one more chip is added, so a second click in that
            // example gives bet 10, play chips 10 and balance 90. A hidden box with too little
            // balance misses both branches, and nothing changes.
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) + Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount).ToString();

            if (!Spintowin_Manager_Coupen.Inst.Play_Plus)
            {
                Spintowin_Manager_Coupen.Inst.TxtPlayChips.text = "0".ToString();
                Spintowin_Manager_Coupen.Inst.Play_Plus = true;
            }
            Spintowin_Manager_Coupen.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Coupen.Inst.TxtPlayChips.text) + Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount).ToString();

            Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) - Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount).ToString();
        }
    }

    /// <summary>
    /// Removes the whole bet, refunding it to the balance and taking it off the play total; with an
    /// empty bet it only hides the box.
    /// </summary>
    public void On_Click_Right_Mouse()
    {
        if (Txt_MyBet.text != "")
        {
            BetBox.transform.localScale = Vector3.zero;

            Spintowin_Manager_Coupen.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Coupen.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text.ToString())).ToString();

            Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text.ToString())).ToString();
            Txt_MyBet.text = "";
            Spintowin_Manager_Coupen.Inst.Play_Plus = true;
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            Spintowin_Manager_Coupen.Inst.Play_Plus = true;
        }
    }
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        // Takes back one chip while the bet stays above the chip value: bet 15 with chip 5 becomes
        // 10, play chips drop by 5 and the balance rises by 5.
        if (Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text.ToString()) > Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount)
        {
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) - Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount).ToString();

            if (!Spintowin_Manager_Coupen.Inst.Play_Plus)
            {
                Spintowin_Manager_Coupen.Inst.Play_Plus = true;
            }
            Spintowin_Manager_Coupen.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Coupen.Inst.TxtPlayChips.text) - Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount).ToString();

            Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) + Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount).ToString();
        }
        else
        {
            // Here the bet is at most one chip, for example bet 5 with chip 5, so the whole amount
            // is refunded and the box hidden.
            BetBox.transform.localScale = Vector3.zero;
            if (Txt_MyBet.text != "")
            {
                Spintowin_Manager_Coupen.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Coupen.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
                Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text)).ToString();
            }
            Txt_MyBet.text = "";
            Spintowin_Manager_Coupen.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Doubles the bet by adding its current value again: bet 20 with balance 50 becomes 40, the
    /// balance drops to 30 and play chips rise by 20. It needs a non-empty bet and a balance that
    /// covers both the chip value and the current bet.
    /// </summary>
    public void IM_DOUBLE()
    {
        int C2 = 0;
        if (Txt_MyBet.text != "")
        {
            C2 = int.Parse(Txt_MyBet.text);
        }
        if (Txt_MyBet.text != "" && float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) >= Spintowin_Manager_Coupen.Inst.Selected_Bet_Amount && float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) >= C2)
        {
            int C1 = int.Parse(Txt_MyBet.text);
            Debug.Log("C1 :" + C1);
            Debug.Log("C2 :" + C2);
            int SUM = C1 + C2;
            Debug.Log("SUM :" + SUM);

            Txt_MyBet.text = (SUM).ToString();
            Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) - C2).ToString();
            Spintowin_Manager_Coupen.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Coupen.Inst.TxtPlayChips.text) + C2).ToString();
        }
    }
    /// <summary>
    /// Empties and hides the box but leaves TxtTotalBalance and TxtPlayChips unchanged.
    /// </summary>
    public void IM_CLEAR()
    {
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";
        Spintowin_Manager_Coupen.Inst.Play_Plus = true;
    }
    /// <summary>
    /// Restores the last stake and adds it to the play total without deducting it from the balance,
    /// unlike REPET_LAST_BET below.
    /// </summary>
    public void REPET_LAST_BET_Start()
    {
        if (My_Last_BetValue != string.Empty && float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Spintowin_Manager_Coupen.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Coupen.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
        }
    }

    /// <summary>
    /// Restores the last stake if the balance covers it, adding it to the play total and deducting
    /// it from the balance; any amount already in the box is overwritten.
    /// </summary>
    public void REPET_LAST_BET()
    {
        if (My_Last_BetValue != string.Empty && float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Spintowin_Manager_Coupen.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Coupen.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
            Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Coupen.Inst.TxtTotalBalance.text) - int.Parse(My_Last_BetValue)).ToString();
        }
    }
}
