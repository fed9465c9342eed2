/*
 * Keeps the stake on one digit in step with the manager's totals. Left click adds the selected
 * chip, right click takes one chip off or removes the whole stake, and double and repeat scale or
 * restore it. Every change moves the same amount between TxtTotalBalance and TxtPlayChips, which
 * hold the totals as text and are parsed and rewritten each time, the balance as a float and the
 * play total as an int. BetBox is shown at scale one and hidden at zero, and an empty Txt_MyBet
 * means no stake.
 */
using UnityEngine;
using UnityEngine.UI;

public class _0To9_NumberHendler_Grand : MonoBehaviour
{
    public static _0To9_NumberHendler_Grand Inst;
    public GameObject BetBox;
    public Text Txt_MyBet;
    public string My_Last_BetValue;
    void Start()
    {
        Inst = this;
        My_Last_BetValue = "";
        // BetBox must be a direct child named BetBox whose first child holds the amount Text.
        BetBox = transform.Find("BetBox").gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";
    }
    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        // Hidden box: it opens only if the balance is above zero and covers one chip. Balance 100
        // with chip 10 leaves the box at 10, the play total up 10 and the balance at 90.
        if (BetBox.transform.localScale.x == 0 && float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) > 0
            && float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) >= Spintowin_Manager_Grand.Inst.Selected_Bet_Amount)
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = Spintowin_Manager_Grand.Inst.Selected_Bet_Amount.ToString();
            // While Play_Plus is false the play total is zeroed before this stake is added. It is
            // then set true so later clicks add up.
            if (!Spintowin_Manager_Grand.Inst.Play_Plus)
            {
                Spintowin_Manager_Grand.Inst.TxtPlayChips.text = "0";
                Spintowin_Manager_Grand.Inst.Play_Plus = true;
            }
            // int.Parse throws if TxtPlayChips holds anything but an integer.
            Spintowin_Manager_Grand.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Grand.Inst.TxtPlayChips.text)+ Spintowin_Manager_Grand.Inst.Selected_Bet_Amount).ToString();
            Spintowin_Manager_Grand.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) - Spintowin_Manager_Grand.Inst.Selected_Bet_Amount).ToString();
        }
        else if (float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) > 0 && float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) >= Spintowin_Manager_Grand.Inst.Selected_Bet_Amount)
        {
            Txt_MyBet.text = ((int.Parse(Txt_MyBet.text.ToString()) + Spintowin_Manager_Grand.Inst.Selected_Bet_Amount)).ToString();
            if (!Spintowin_Manager_Grand.Inst.Play_Plus)
            {
                Spintowin_Manager_Grand.Inst.TxtPlayChips.text = "0";
                Spintowin_Manager_Grand.Inst.Play_Plus = true;
            }
            Spintowin_Manager_Grand.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Grand.Inst.TxtPlayChips.text) + Spintowin_Manager_Grand.Inst.Selected_Bet_Amount).ToString();
            Spintowin_Manager_Grand.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) - Spintowin_Manager_Grand.Inst.Selected_Bet_Amount).ToString();
        }
    }
    public void On_Click_Right_Mouse()
    {
        // Removes the whole stake: a box at 30 takes 30 off the play total and puts 30 back on the
        // balance.
        if (Txt_MyBet.text != "")
        {
            BetBox.transform.localScale = Vector3.zero;
            Spintowin_Manager_Grand.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Grand.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text.ToString())).ToString();
                Spintowin_Manager_Grand.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text.ToString())).ToString();
            Txt_MyBet.text = "";
            // Play_Plus is set true on every clear, so the next add does not zero the play total.
            Spintowin_Manager_Grand.Inst.Play_Plus = true;
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            Spintowin_Manager_Grand.Inst.Play_Plus = true;
        }
    }
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        // With more than one chip on the box, one chip comes off, so 30 becomes 20 with chip 10.
        // Otherwise the box closes and returns whatever stake it held, so 10 with chip 10 closes
        // and gives 10 back.
        if (Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text.ToString()) > Spintowin_Manager_Grand.Inst.Selected_Bet_Amount)
        {
            Txt_MyBet.text = ((int.Parse(Txt_MyBet.text.ToString()) - Spintowin_Manager_Grand.Inst.Selected_Bet_Amount)).ToString();
            if (!Spintowin_Manager_Grand.Inst.Play_Plus)
            {
                Spintowin_Manager_Grand.Inst.Play_Plus = true;
            }
            Spintowin_Manager_Grand.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Grand.Inst.TxtPlayChips.text) - Spintowin_Manager_Grand.Inst.Selected_Bet_Amount).ToString();
            Spintowin_Manager_Grand.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) + Spintowin_Manager_Grand.Inst.Selected_Bet_Amount).ToString();
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            if (Txt_MyBet.text != "")
            {
                Spintowin_Manager_Grand.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Grand.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
                Spintowin_Manager_Grand.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text)).ToString();
            }
            Txt_MyBet.text = "";
            Spintowin_Manager_Grand.Inst.Play_Plus = true;
        }
    }
    public void IM_DOUBLE()
    {
        int currentStake = 0;
        if (Txt_MyBet.text != "")
        {
             // The box doubles: stake 25 with balance 40 becomes 50,
             // leaving balance 15 and the play total up 25. An empty box does nothing.
             currentStake = int.Parse(Txt_MyBet.text);
        }
        if (Txt_MyBet.text != "" && float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) >= Spintowin_Manager_Grand.Inst.Selected_Bet_Amount
            && float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) >= currentStake)
        {
            int firstbet = int.Parse(Txt_MyBet.text);
            Debug.Log("C1 :" + firstbet);
            Debug.Log("C2 :" + currentStake);
            int sum = firstbet + currentStake;
            Debug.Log("SUM :" + sum);
            Txt_MyBet.text = sum.ToString();
            Spintowin_Manager_Grand.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) - currentStake).ToString();
            Spintowin_Manager_Grand.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Grand.Inst.TxtPlayChips.text) + currentStake).ToString();
        }
    }
    public void IM_CLEAR()
    {
        // Unlike the right-click paths, this moves nothing back to the balance or out of the play
        // total.
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";
        Spintowin_Manager_Grand.Inst.Play_Plus = true;
    }
    public void REPET_LAST_BET_Start()
    {
        // Shows the last bet and adds it to the play total, but unlike REPET_LAST_BET takes
        // nothing from the balance. An empty My_Last_BetValue does nothing.
        if (My_Last_BetValue != string.Empty && float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Spintowin_Manager_Grand.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Grand.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
        }
    }
    public void REPET_LAST_BET()
    {
        // Replaces any current stake with the last value and moves that value from balance to play
        // total: last 50 with balance 200 leaves the box at 50 and the balance at 150.
        if (My_Last_BetValue != string.Empty && float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Spintowin_Manager_Grand.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager_Grand.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
            Spintowin_Manager_Grand.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager_Grand.Inst.TxtTotalBalance.text) - int.Parse(My_Last_BetValue)).ToString();
        }
    }
}
