/*
 * Handles one betting spot on the roulette table. The chips staked there live in a child box whose
 * Text holds the amount, and the spot moves chips between the manager's TxtTotalBalance and
 * TxtPlayChips texts as the player adds, removes, doubles or repeats a bet. Amounts live only as
 * text and are parsed on every action: balances as float, bets as int. Adding and doubling are
 * capped at 5000 per spot. The box is shown and hidden through its scale, with an x scale of 0
 * meaning no bet. Pointer enter and exit tint the spot or light a list of linked images, and tell
 * the manager which name to highlight.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Roullate_0_Bet_Hightlight : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// Overwritten by each spot's Awake, so it refers to whichever spot woke last.
    /// </summary>
    public static Roullate_0_Bet_Hightlight Inst;
    [SerializeField]
    private string myButtonName;

    [SerializeField]
    private List<GameObject> HighLight_My_SmallList;


    /// <summary>
    /// Every Bet box will have childbox 
    /// This Box will be used to show placed bet if rupee 
    /// </summary>
    public GameObject BetBox;

    /// <summary>
    /// Holds the staked amount as text. Empty means no bet on this spot, and the int.Parse calls
    /// below are guarded by that.
    /// </summary>
    public Text Txt_MyBet;

    /// <summary>
    /// When true, pointer exit leaves the highlight in place.
    /// </summary>
    public bool Selected;

    public string BoxType;

    /// <summary>
    /// Whole-number amount that the repeat methods restore. They do nothing while it is empty.
    /// </summary>
    public string My_Last_BetValue;

    private void Awake()
    {
        Inst = this;
        Selected = false;
        My_Last_BetValue = "";
        // Relies on the hierarchy: the first child is the bet box, and its first child carries the
        // Text. A different layout makes these lookups fail.
        BetBox = this.transform.GetChild(0).gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";
        BetBox.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/coinBG");
    }


    /// <summary>
    /// Left click adds one chip of Selected_Bet_Amount. A hidden box starts a new bet of one chip.
    /// Otherwise the chip joins the existing bet if the total stays at or under 5000; for example,
    /// 4990 plus a 10 chip is allowed but plus 50 is not. In both branches the chip leaves the
    /// balance and joins the play chips.
    /// </summary>
    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        if (BetBox.transform.localScale.x == 0f && float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) > 0f
            && float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) >=
           Roullate_0_Manager.Inst.Selected_Bet_Amount)
        {
            BetBox.transform.localScale = Vector3.one;
            SET_BET_BG();
            Txt_MyBet.text = Roullate_0_Manager.Inst.Selected_Bet_Amount.ToString();

            // While Play_Plus is false, the play-chips text is reset to "0" first, so the first
            // chip placed starts a fresh total. Play_Plus then stays true.
            if (Roullate_0_Manager.Inst.Play_Plus == false)
            {
                Roullate_0_Manager.Inst.TxtPlayChips.text = "0";
                Roullate_0_Manager.Inst.Play_Plus = true;
            }
            Roullate_0_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_0_Manager.Inst.TxtPlayChips.text) +
              Roullate_0_Manager.Inst.Selected_Bet_Amount).ToString();

            Roullate_0_Manager.Inst.TxtTotalBalance.text =
                (float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) -
                Roullate_0_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else
        {
            // For a hidden box this branch is only reached when a balance check has failed, so &&
            // stops before int.Parse meets the empty bet text.
            if (float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) > 0f
                && float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) >= Roullate_0_Manager.Inst.Selected_Bet_Amount
                && int.Parse((Txt_MyBet.text).ToString()) + Roullate_0_Manager.Inst.Selected_Bet_Amount <= 5000)
            {
                // UP
                Txt_MyBet.text = (int.Parse((Txt_MyBet.text).ToString()) +
                         Roullate_0_Manager.Inst.Selected_Bet_Amount).ToString();

                if (Roullate_0_Manager.Inst.Play_Plus == false)
                {
                    Roullate_0_Manager.Inst.TxtPlayChips.text = "0";
                    Roullate_0_Manager.Inst.Play_Plus = true;
                }
                Roullate_0_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_0_Manager.Inst.TxtPlayChips.text) +
                  Roullate_0_Manager.Inst.Selected_Bet_Amount).ToString();

                Roullate_0_Manager.Inst.TxtTotalBalance.text =
                    (float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) -
                    Roullate_0_Manager.Inst.Selected_Bet_Amount).ToString();
            }
        }
    }

    /// <summary>
    /// Removes the whole bet: the staked amount comes off the play chips and goes back to the
    /// balance, and then the text is cleared. With no bet it only hides and clears.
    /// </summary>
    public void On_Click_Right_Mouse()
    {
        if (Txt_MyBet.text != "")
        {
            BetBox.transform.localScale = Vector3.zero;
            Roullate_0_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_0_Manager.Inst.TxtPlayChips.text) -
                int.Parse((Txt_MyBet.text).ToString())).ToString();
            Roullate_0_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) +
               int.Parse((Txt_MyBet.text).ToString())).ToString();
            Txt_MyBet.text = "";
            Roullate_0_Manager.Inst.Play_Plus = true;
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            Roullate_0_Manager.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Takes one chip off while the bet is larger than one chip; for example, 30 with a 10 chip
    /// leaves 20 and refunds 10. A bet equal to or smaller than the chip, such as 10 or 5 with a 10
    /// chip, is removed whole and fully refunded.
    /// </summary>
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        if (Txt_MyBet.text != "" &&
            int.Parse((Txt_MyBet.text).ToString()) > Roullate_0_Manager.Inst.Selected_Bet_Amount)
        {
            SET_BET_BG();
            Txt_MyBet.text = (int.Parse((Txt_MyBet.text).ToString()) -
                     Roullate_0_Manager.Inst.Selected_Bet_Amount).ToString();

            if (Roullate_0_Manager.Inst.Play_Plus == false)
            {
                Roullate_0_Manager.Inst.Play_Plus = true;
            }
            Roullate_0_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_0_Manager.Inst.TxtPlayChips.text) -
                 Roullate_0_Manager.Inst.Selected_Bet_Amount).ToString();

            Roullate_0_Manager.Inst.TxtTotalBalance.text =
                (float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) +
                Roullate_0_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;

            // DOWN
            if (Txt_MyBet.text != "")
            {
                Roullate_0_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_0_Manager.Inst.TxtPlayChips.text) -
                    int.Parse((Txt_MyBet.text))).ToString();
                Roullate_0_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) +
                    int.Parse((Txt_MyBet.text))).ToString();
            }
            Txt_MyBet.text = "";
            Roullate_0_Manager.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Doubles the bet by adding its own value again: 200 becomes 400, the balance drops by 200 and
    /// the play chips rise by 200. It needs an existing bet, a balance covering both the bet and
    /// the selected chip, and a doubled total of at most 5000; otherwise nothing changes.
    /// </summary>
    public void IM_DOUBLE()
    {
        int firstChips = 0;
        if (Txt_MyBet.text != "")
        {
            firstChips = int.Parse((Txt_MyBet.text));
        }
        if (Txt_MyBet.text != "" && float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) >= Roullate_0_Manager.Inst.Selected_Bet_Amount && float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) >= firstChips && int.Parse(Txt_MyBet.text) + int.Parse(Txt_MyBet.text) <= 5000)
        {
            // UP
            int ChipsValue1 = int.Parse((Txt_MyBet.text));
            Debug.Log("C1 :" + ChipsValue1);
            Debug.Log("C2 :" + firstChips);
            int Sum = ChipsValue1 + firstChips;
            Debug.Log("SUM :" + Sum);
            Txt_MyBet.text = Sum.ToString();

            Roullate_0_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) - firstChips).ToString(); ;
            Roullate_0_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_0_Manager.Inst.TxtPlayChips.text) + firstChips).ToString(); ;
        }
    }

    /// <summary>
    /// Hides the box and empties the bet text without touching the balance or play chips.
    /// </summary>
    public void IM_CLEAR()
    {
        BetBox.transform.localScale = Vector3.zero;

        Txt_MyBet.text = "";
        Roullate_0_Manager.Inst.Play_Plus = true;
    }

    /// <summary>
    /// Restores My_Last_BetValue onto the spot and adds it to the play chips when the balance
    /// covers it. Unlike REPET_LAST_BET, it leaves the balance text unchanged.
    /// </summary>
    public void REPET_LAST_BET_Start()
    {
        if (My_Last_BetValue != string.Empty && float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Roullate_0_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_0_Manager.Inst.TxtPlayChips.text) +
                int.Parse(Txt_MyBet.text)).ToString();
        }
    }

    /// <summary>
    /// Same restore as REPET_LAST_BET_Start, but the amount is also taken out of the balance. The
    /// bet text is replaced, not added to.
    /// </summary>
    public void REPET_LAST_BET()
    {
        if (My_Last_BetValue != string.Empty && float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Roullate_0_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_0_Manager.Inst.TxtPlayChips.text) +
                int.Parse(Txt_MyBet.text)).ToString();

            Roullate_0_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate_0_Manager.Inst.TxtTotalBalance.text) -
                int.Parse(My_Last_BetValue)).ToString();
        }
    }

    private void SET_BET_BG()
    {
    }

    /// <summary>
    /// Spots other than "small" tint their own image half-transparent white (alpha 150 of 255) and
    /// ask the manager to highlight by name. The "small" spot enables each linked image instead.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        Debug.Log("<Color=red>COllide >>>>>>>></Color>");
        if (myButtonName != "small")
        {
            this.GetComponent<Image>().color = new Color32(255, 255, 255, 150);
            Roullate_0_Manager.Inst.POINTER_ENTER_HIGHTLIGHT(myButtonName);
        }
        else
        {
            for (int i = 0; i < HighLight_My_SmallList.Count; i++)
            {
                HighLight_My_SmallList[i].GetComponent<Image>().enabled = true;
            }
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Debug.Log("<Color=red>Exit COllide >>>>>>>></Color>");
        // A Selected spot keeps its highlight. Otherwise the tint's alpha goes to 0 and the
        // manager clears the named highlight, or the linked images are disabled.
        if (Selected == false)
        {
            if (myButtonName != "small")
            {
                this.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
                Roullate_0_Manager.Inst.POINTER_EXIT_HIGHTLIGHT(myButtonName);
            }
            else
            {
                for (int i = 0; i < HighLight_My_SmallList.Count; i++)
                {
                    HighLight_My_SmallList[i].GetComponent<Image>().enabled = false;
                }
            }
        }
    }
}
