/*
 * Runs one bet box on the betting board: a left click places or adds the selected chip amount, a
 * right click removes it, and double, clear and repeat-last-bet act on the amount shown. The bet
 * lives only as text in Txt_MyBet, and the shared balance and play-chip totals are text fields on
 * Lucky16_Manager.Inst that are parsed and rewritten on every change. A box whose BoxType is
 * "Column" or "Row" first forwards each click to its child boxes and then only shows its own
 * amount. Other boxes move chips between balance and play chips. The chosen chip colour is stored
 * in PlayerPrefs under the box's name and reapplied in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using static Casino_Config;
public class AKQJ_Number_Henlder : MonoBehaviour
{
    /// <summary>
    /// Every box's Start assigns this, so it holds whichever box started last.
    /// </summary>
    public static AKQJ_Number_Henlder Inst;
    /// <summary>
    /// Child boxes that receive the same click first; read only when BoxType is "Column" or "Row".
    /// </summary>
    public List<AKQJ_Number_Henlder> All_Click_ChildBox;
    public GameObject BetBox;
    public Text Txt_MyBet;

    /// <summary>
    /// Compared against "Column" and "Row"; any other value makes this a single box that moves
    /// balance and play chips.
    /// </summary>
    public string BoxType;
    /// <summary>
    /// Start sets this to empty; both repeat methods do nothing while it is empty and otherwise
    /// parse it as an int.
    /// </summary>
    public string My_Last_BetValue;
    void Start()
    {
        Inst = this;
        My_Last_BetValue = "";
        BetBox = transform.Find("BetBox").gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";

        // The first run for a box name stores 5, so SET_BET_BG_REJOIN picks background index 0;
        // later runs reuse the colour saved by SET_BET_BG.
        if (!PlayerPrefs.HasKey(gameObject.name + "MyBetColor"))
        {
            PlayerPrefs.SetInt(gameObject.name + "MyBetColor", 5);
        }
        SET_BET_BG_REJOIN(PlayerPrefs.GetInt(gameObject.name + "MyBetColor"));
    }

    /// <summary>
    /// A box is hidden (scale x 0) while it holds no bet. Placing or adding needs a balance above
    /// zero and at least the chip amount.
    /// </summary>
    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        if (BoxType.Equals("Column") || BoxType.Equals("Row"))
        {
            // Children are handled before this box checks the balance, and each child deducts as
            // it goes. Example: balance 100, chip 50, a row of three: the first two children take
            // 50 each, the third sees 0 and fails the check, and the row box itself stays hidden
            // as well.
            for (int i = 0; i < All_Click_ChildBox.Count; i++)
            {
                All_Click_ChildBox[i].ON_CLICK_LEFT_MOUSE_BUTTON();

            }
        }


        if (BetBox.transform.localScale.x == 0)
        {
            if (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) >= Lucky16_Manager.Inst.Selected_Bet_Amount)
            {
                SET_BET_BG();
                BetBox.transform.localScale = Vector3.one;
                Txt_MyBet.text = Lucky16_Manager.Inst.Selected_Bet_Amount.ToString();

                if (BoxType != "Column" && BoxType != "Row")
                {
                    // Play_Plus false means the play-chip counter still shows an old value, so it
                    // is reset to 0 once before the first addition; every removal path sets it
                    // back to true.
                    if (!Lucky16_Manager.Inst.Play_Plus)
                    {
                        Lucky16_Manager.Inst.TxtPlayChips.text = "0";
                        Lucky16_Manager.Inst.Play_Plus = true;
                    }
                    Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky16_Manager.Inst.TxtPlayChips.text) + Lucky16_Manager.Inst.Selected_Bet_Amount).ToString();
                    Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) - Lucky16_Manager.Inst.Selected_Bet_Amount).ToString();
                }
            }
        }
        else
            if (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) >= Lucky16_Manager.Inst.Selected_Bet_Amount)
            {
                // Continue betting more

                if (int.Parse(Txt_MyBet.text.ToString()) + Lucky16_Manager.Inst.Selected_Bet_Amount <= 5000)
                {
                    // Added chips keep the background of the first chip. The total per box is
                    // capped at 5000, so a bet of 4990 plus a 20 chip (5010) is ignored with no
                    // change.
                    Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) + Lucky16_Manager.Inst.Selected_Bet_Amount).ToString();


                    if (BoxType != "Column" && BoxType != "Row")
                    {
                        if (!Lucky16_Manager.Inst.Play_Plus)
                        {
                            Lucky16_Manager.Inst.TxtPlayChips.text = "0";
                            Lucky16_Manager.Inst.Play_Plus = true;
                        }
                        Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky16_Manager.Inst.TxtPlayChips.text) + Lucky16_Manager.Inst.Selected_Bet_Amount).ToString();
                        Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) - Lucky16_Manager.Inst.Selected_Bet_Amount).ToString();
                    }
                }
            }


    }


    public void On_Click_Right_Mouse()
    {
        if (BoxType.Equals("Column") || BoxType.Equals("Row"))
        {
            for (int i = 0; i < All_Click_ChildBox.Count; i++)
            {
                All_Click_ChildBox[i].On_Click_Right_Mouse();

            }
        }

        // Removes the whole bet at once: for a single box the full amount returns to the balance
        // and leaves play chips. SET_BET_BG also overwrites the saved colour with the currently
        // selected chip. Row and Column boxes only hide their display, since their children moved
        // the chips.
        if (Txt_MyBet.text != "" && BoxType != "Column" && BoxType != "Row")
        {
            SET_BET_BG();
            BetBox.transform.localScale = Vector3.zero;
            Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky16_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text.ToString())).ToString();
            Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text.ToString())).ToString();
            Txt_MyBet.text = "";
            Lucky16_Manager.Inst.Play_Plus = true;
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            Lucky16_Manager.Inst.Play_Plus = true;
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


        if (Txt_MyBet.text != "")
        {
            // Removes one chip when the bet is larger than the chip amount, otherwise the whole
            // bet. Example with chip 10: bet 30 becomes 20 and 10 returns to the balance; bet 10
            // or 5 is cleared and its full 10 or 5 returns.
            if (int.Parse(Txt_MyBet.text.ToString()) > Lucky16_Manager.Inst.Selected_Bet_Amount)
            {
                SET_BET_BG();
                Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) - Lucky16_Manager.Inst.Selected_Bet_Amount).ToString();
                if (BoxType != "Column" && BoxType != "Row")
                {
                    if (!Lucky16_Manager.Inst.Play_Plus)
                    {
                        Lucky16_Manager.Inst.Play_Plus = true;
                    }
                    Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky16_Manager.Inst.TxtPlayChips.text) - Lucky16_Manager.Inst.Selected_Bet_Amount).ToString();
                    Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) + Lucky16_Manager.Inst.Selected_Bet_Amount).ToString();
                }

            }
            else
            {
                BetBox.transform.localScale = Vector3.zero;
                if (BoxType != "Column" && BoxType != "Row")
                {
                    if (Txt_MyBet.text != "")
                    {
                        Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky16_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
                        Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text)).ToString();
                    }
                }
                Txt_MyBet.text = "";
                Lucky16_Manager.Inst.Play_Plus = true;
            }
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            Lucky16_Manager.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Doubles the bet by charging its current value again. It needs a bet, a balance of at least
    /// both the chip amount and the current bet, and a doubled total of at most 5000. Example: bet
    /// 40, balance 100 gives bet 80, balance 60, play chips plus 40. There is no BoxType check
    /// here.
    /// </summary>
    public void IM_DOUBLE()
    {
        int previosBalane = 0;

        if (Txt_MyBet.text != "")
            previosBalane = int.Parse(Txt_MyBet.text);
        if (Txt_MyBet.text != "" && float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) >= Lucky16_Manager.Inst.Selected_Bet_Amount && float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) >= previosBalane)
        {
            if (int.Parse(Txt_MyBet.text.ToString()) + int.Parse(Txt_MyBet.text.ToString()) <= 5000)
            {
                int c1 = int.Parse(Txt_MyBet.text);
                Debug.Log("C1 :" + c1);
                Debug.Log("C2 :" + previosBalane);
                int sum = c1 + previosBalane;
                Debug.Log("SUM :" + sum);
                Txt_MyBet.text = sum.ToString();
                Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) - previosBalane).ToString();
                Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky16_Manager.Inst.TxtPlayChips.text) + previosBalane).ToString();
            }
        }
    }
    /// <summary>
    /// Hides and empties the box without returning its amount to the balance or removing it from
    /// play chips.
    /// </summary>
    public void IM_CLEAR()
    {
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";
        Lucky16_Manager.Inst.Play_Plus = true;
    }

    /// <summary>
    /// Restores My_Last_BetValue and adds it to play chips but leaves the balance unchanged; the
    /// balance must still cover the amount. The background sprite is not refreshed.
    /// </summary>
    public void REPET_LAST_BET_Start()
    {
        if (BoxType != "Column" && BoxType != "Row")
        {
            if (My_Last_BetValue != string.Empty)
            {
                if (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
                {
                    BetBox.transform.localScale = Vector3.one;
                    Txt_MyBet.text = "";
                    Txt_MyBet.text = My_Last_BetValue;
                    Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky16_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();

                }

            }
        }

    }
    /// <summary>
    /// Same restore as REPET_LAST_BET_Start, but it also deducts the amount from the balance. The
    /// text is overwritten rather than added to.
    /// </summary>
    public void REPET_LAST_BET()
    {
        if (BoxType != "Column" && BoxType != "Row")
        {
            if (My_Last_BetValue != string.Empty)
            {


                if (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
                {
                    BetBox.transform.localScale = Vector3.one;
                    Txt_MyBet.text = "";
                    Txt_MyBet.text = My_Last_BetValue;
                    Lucky16_Manager.Inst.TxtPlayChips.text = (int.Parse(Lucky16_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
                    Lucky16_Manager.Inst.TxtTotalBalance.text = (float.Parse(Lucky16_Manager.Inst.TxtTotalBalance.text) - int.Parse(My_Last_BetValue)).ToString();

                }

            }

        }

    }

    /// <summary>
    /// Saves the selected chip as this box's colour key, then maps 5, 10, 20, 50, 100 and 500 to
    /// background indices 0 to 5. Any other amount is still saved but leaves the sprite unchanged.
    /// </summary>
    private void SET_BET_BG()
    {
        PlayerPrefs.SetInt(gameObject.name + "MyBetColor", Lucky16_Manager.Inst.Selected_Bet_Amount);
        switch (Lucky16_Manager.Inst.Selected_Bet_Amount)
        {
            case 5: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[0]; break;
            case 10: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[1]; break;
            case 20: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[2]; break;
            case 50: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[3]; break;
            case 100: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[4]; break;
            case 500: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[5]; break;
        }
    }
    /// <summary>
    /// Same mapping without saving, used by Start to restore the stored colour.
    /// </summary>
    private void SET_BET_BG_REJOIN(int amount)
    {
        switch (amount)
        {
            case 5: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[0]; break;
            case 10: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[1]; break;
            case 20: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[2]; break;
            case 50: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[3]; break;
            case 100: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[4]; break;
            case 500: BetBox.GetComponent<Image>().sprite = Lucky16_Manager.Inst.Selecetd_BET_Background_List[5]; break;
        }
    }
}
