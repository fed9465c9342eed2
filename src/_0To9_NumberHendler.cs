/*
 * Holds the bet on one number cell and keeps the shared totals on Spintowin_Manager in step with
 * it. The BetBox child is shown or hidden by scale (one or zero), and Txt_MyBet holds the amount
 * bet per draw. Every change moves money between TxtTotalBalance (parsed as float) and
 * TxtPlayChips (parsed as int). The amount moved is the change multiplied by
 * AdvanceDraw_Hendler.Inst.Seletced_Draw, or by 1 when that is zero or less. Play_Plus marks
 * whether TxtPlayChips has been restarted from "0" before the next addition.
 */
using UnityEngine;
using UnityEngine.UI;

public class _0To9_NumberHendler : MonoBehaviour
{
    public static _0To9_NumberHendler Inst;
    public GameObject BetBox;
    public Text Txt_MyBet;
    public string My_Last_BetValue;
    // Start is called before the first frame update
    void Start()
    {
        // Every cell overwrites Inst in Start, so it refers to whichever cell started last.
        Inst = this;
        My_Last_BetValue = "";
        // Needs a child named "BetBox" whose first child carries a Text component.
        BetBox = transform.Find("BetBox").gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";
    }

    #region *** Getting bets plus-min buttons ***

    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        // This branch runs when the box is hidden. It requires a positive balance that covers one
        // step times the draw count. Example: step 20, 3 draws and balance 100 give a cost of 60,
        // so the bet reads "20", play chips rise by 60 and the balance drops to 40.
        if (BetBox.transform.localScale.x == 0 && float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) >= Spintowin_Manager.Inst.Selected_Bet_Amount * (AdvanceDraw_Hendler.Inst.Seletced_Draw <= 0 ? 1 : AdvanceDraw_Hendler.Inst.Seletced_Draw))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = Spintowin_Manager.Inst.Selected_Bet_Amount.ToString();
            SET_BET_BG();
            if (!Spintowin_Manager.Inst.Play_Plus)
            {
                Spintowin_Manager.Inst.TxtPlayChips.text = "0";
                Spintowin_Manager.Inst.Play_Plus = true;
            }
            if (AdvanceDraw_Hendler.Inst.Seletced_Draw <= 0)
            {
                Spintowin_Manager.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager.Inst.TxtPlayChips.text) + Spintowin_Manager.Inst.Selected_Bet_Amount).ToString();
                Spintowin_Manager.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) - Spintowin_Manager.Inst.Selected_Bet_Amount).ToString();
            }
            else
            {
                Spintowin_Manager.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager.Inst.TxtPlayChips.text) + (Spintowin_Manager.Inst.Selected_Bet_Amount * AdvanceDraw_Hendler.Inst.Seletced_Draw)).ToString();
                Spintowin_Manager.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) - (Spintowin_Manager.Inst.Selected_Bet_Amount * AdvanceDraw_Hendler.Inst.Seletced_Draw)).ToString();
            }
        }
        else if (float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) >= Spintowin_Manager.Inst.Selected_Bet_Amount * (AdvanceDraw_Hendler.Inst.Seletced_Draw <= 0 ? 1 : AdvanceDraw_Hendler.Inst.Seletced_Draw))
        {
            // The box is already shown, so one step is added to the existing bet; for example,
            // "20" becomes "40". The balance check is the same as for a new bet.
            SET_BET_BG();
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) + Spintowin_Manager.Inst.Selected_Bet_Amount).ToString();
            if (!Spintowin_Manager.Inst.Play_Plus)
            {
                Spintowin_Manager.Inst.TxtPlayChips.text = "0";
                Spintowin_Manager.Inst.Play_Plus = true;
            }
            if (AdvanceDraw_Hendler.Inst.Seletced_Draw <= 0)
            {
                Spintowin_Manager.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager.Inst.TxtPlayChips.text) + Spintowin_Manager.Inst.Selected_Bet_Amount).ToString();
                Spintowin_Manager.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) - Spintowin_Manager.Inst.Selected_Bet_Amount).ToString();
            }
            else
            {
                Spintowin_Manager.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager.Inst.TxtPlayChips.text) + (Spintowin_Manager.Inst.Selected_Bet_Amount * AdvanceDraw_Hendler.Inst.Seletced_Draw)).ToString();
                Spintowin_Manager.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) - (Spintowin_Manager.Inst.Selected_Bet_Amount * AdvanceDraw_Hendler.Inst.Seletced_Draw)).ToString();
            }
        }
    }

    public void On_Click_Right_Mouse()
    {
        // Removes the whole bet. Example: a bet of 40 with 3 draws takes 120 off play chips and
        // returns 120 to the balance. An empty bet only hides the box.
        if (Txt_MyBet.text != "")
        {
            BetBox.transform.localScale = Vector3.zero;
            if (AdvanceDraw_Hendler.Inst.Seletced_Draw <= 0)
            {
                Spintowin_Manager.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text.ToString())).ToString();
                Spintowin_Manager.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text.ToString())).ToString();
            }
            else
            {
                Spintowin_Manager.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text) * AdvanceDraw_Hendler.Inst.Seletced_Draw).ToString();
                Spintowin_Manager.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text) * AdvanceDraw_Hendler.Inst.Seletced_Draw).ToString();
            }
            
            Txt_MyBet.text = "";
            Spintowin_Manager.Inst.Play_Plus = true;
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            Spintowin_Manager.Inst.Play_Plus = true;
        }
    }

    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        // Steps down by one step while the bet is larger than the step; for example, 40 becomes
        // 20, with step times draws refunded. At or below one step, the else branch hides the box
        // and refunds the whole bet times draws.
        if (Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text.ToString()) > Spintowin_Manager.Inst.Selected_Bet_Amount)
        {
            SET_BET_BG();
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) - Spintowin_Manager.Inst.Selected_Bet_Amount).ToString();
            if (!Spintowin_Manager.Inst.Play_Plus)
            {
                Spintowin_Manager.Inst.Play_Plus = true;
            }
            Spintowin_Manager.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager.Inst.TxtPlayChips.text) - Spintowin_Manager.Inst.Selected_Bet_Amount * (AdvanceDraw_Hendler.Inst.Seletced_Draw <= 0 ? 1 : AdvanceDraw_Hendler.Inst.Seletced_Draw)).ToString();
            Spintowin_Manager.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) + Spintowin_Manager.Inst.Selected_Bet_Amount * (AdvanceDraw_Hendler.Inst.Seletced_Draw <= 0 ? 1 : AdvanceDraw_Hendler.Inst.Seletced_Draw)).ToString();
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            if (Txt_MyBet.text != "")
            {
                Spintowin_Manager.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text) * (AdvanceDraw_Hendler.Inst.Seletced_Draw <= 0 ? 1 : AdvanceDraw_Hendler.Inst.Seletced_Draw)).ToString();
                Spintowin_Manager.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text) * (AdvanceDraw_Hendler.Inst.Seletced_Draw <= 0 ? 1 : AdvanceDraw_Hendler.Inst.Seletced_Draw)).ToString();
            }

            Txt_MyBet.text = "";
            Spintowin_Manager.Inst.Play_Plus = true;
        }
    }
    #endregion

    public void IM_DOUBLE()
    {
        // previousBet is read from the same text as currentBet, so the sum doubles the bet.
        // Example: a bet of 30 with balance 100 becomes 60, the balance drops to 70 and play chips
        // rise by 30. This move is not multiplied by the draw count.
        int previousBet = 0;
        if (Txt_MyBet.text != "")
        {
            previousBet = int.Parse(Txt_MyBet.text);
        }
        if (Txt_MyBet.text != ""  && float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) >= Spintowin_Manager.Inst.Selected_Bet_Amount && float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) >= previousBet)
        {
            int currentBet = int.Parse(Txt_MyBet.text);
            Debug.Log("C1 :" + currentBet);
            Debug.Log("C2 :" + previousBet);
            int doubletotal = currentBet + previousBet;
            Debug.Log("SUM :" + doubletotal);
            Txt_MyBet.text = doubletotal.ToString();
            Spintowin_Manager.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) - previousBet).ToString();
            Spintowin_Manager.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager.Inst.TxtPlayChips.text) +  previousBet).ToString();
        }
       
    }
 
    public void IM_CLEAR()
    {
        // Hides and empties the bet without changing the balance or play chips.
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";
        Spintowin_Manager.Inst.Play_Plus = true;
    }

    public void REPET_LAST_BET_Start()
    {
        // My_Last_BetValue is only set to empty in this class, so it must be filled from outside
        // before either repeat method acts. This variant adds the last bet to play chips but
        // leaves the balance untouched, unlike REPET_LAST_BET.
        if (My_Last_BetValue != string.Empty && float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Spintowin_Manager.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
        }
    }

    public void REPET_LAST_BET()
    {
        // Restores the last bet, adding it to play chips and deducting it from the balance once,
        // without the draw multiplier.
        if (My_Last_BetValue != string.Empty && float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Spintowin_Manager.Inst.TxtPlayChips.text = (int.Parse(Spintowin_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
            Spintowin_Manager.Inst.TxtTotalBalance.text = (float.Parse(Spintowin_Manager.Inst.TxtTotalBalance.text) - int.Parse(My_Last_BetValue)).ToString();
        }
    }

    private void SET_BET_BG()
    {
        // Picks the box sprite by step: 10, 20, 30, 100, 500 and 1000 use entries 0 to 5 of
        // Selecetd_BET_Background_List. Any other step keeps the current sprite.
        switch (Spintowin_Manager.Inst.Selected_Bet_Amount)
        {
            case 10:
                BetBox.GetComponent<Image>().sprite = Spintowin_Manager.Inst.Selecetd_BET_Background_List[0];
                break;
            case 20:
                BetBox.GetComponent<Image>().sprite = Spintowin_Manager.Inst.Selecetd_BET_Background_List[1];
                break;
            case 30:
                BetBox.GetComponent<Image>().sprite = Spintowin_Manager.Inst.Selecetd_BET_Background_List[2];
                break;
            case 100:
                BetBox.GetComponent<Image>().sprite = Spintowin_Manager.Inst.Selecetd_BET_Background_List[3];
                break;
            case 500:
                BetBox.GetComponent<Image>().sprite = Spintowin_Manager.Inst.Selecetd_BET_Background_List[4];
                break;
            case 1000:
                BetBox.GetComponent<Image>().sprite = Spintowin_Manager.Inst.Selecetd_BET_Background_List[5];
                break;
        }
    }
}
