/*
 * Each numbered cell on the betting board keeps its own chip stack as text in the child label of
 * BetBox, and shows or hides that stack by scaling BetBox between zero and one. Every add, remove,
 * double or repeat moves chip amounts between two labels held by UB_Manager, the shared balance
 * and the play-chips total, by parsing their text and writing it back. The chip value last used on
 * each cell is stored in PlayerPrefs under the object's name plus "BetColorUB", so the chip
 * background can be restored when the scene starts again.
 */
using UnityEngine;
using UnityEngine.UI;

public class UB_Number_Hendler : MonoBehaviour
{
    /// <summary>
    /// Every cell assigns itself here in Start, so Inst refers to whichever cell started last.
    /// </summary>
    public static UB_Number_Hendler Inst;

    public GameObject BetBox;
    public Text Txt_MyBet;

    /// <summary>
    /// Empty means there is nothing to repeat. Otherwise both repeat methods parse this value as an
    /// int.
    /// </summary>
    public string My_Last_BetValue;
    public string Type;

    private void Start()
    {
        Inst = this;
        My_Last_BetValue = "";
        // BetBox must be a direct child named "BetBox", and its first child must carry a Text. If
        // Find returns null, reading gameObject throws.
        BetBox = transform.Find("BetBox").gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";
        // On first run the stored value defaults to 5. No case in SET_BET_BG_REJOIN matches 5, so
        // the sprite stays as authored until a chip is placed.
        if (!PlayerPrefs.HasKey(gameObject.name + "BetColorUB"))
        {
            PlayerPrefs.SetInt(gameObject.name + "BetColorUB", 5);
        }
        SET_BET_BG_REJOIN(PlayerPrefs.GetInt(gameObject.name + "BetColorUB"));
    }

    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        // A scale x of 0 marks an empty cell, so the first click opens the box with one chip. The
        // balance must be above zero and cover the chip: with balance 100 and chip 25, the cell
        // shows 25, play chips rise by 25 and the balance becomes 75.
        if (BetBox.transform.localScale.x == 0 && float.Parse(UB_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(UB_Manager.Inst.TxtTotalBalance.text) >= UB_Manager.Inst.Selected_Bet_Amount)
        {
            SET_BET_BG();
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = UB_Manager.Inst.Selected_Bet_Amount.ToString();

            // While Play_Plus is false, the play-chips total restarts from 0 before this chip is
            // added. Setting it true lets later clicks keep adding to the total.
            if (!UB_Manager.Inst.Play_Plus)
            {
                UB_Manager.Inst.TxtPlayChips.text = "0";
                UB_Manager.Inst.Play_Plus = true;
            }
            UB_Manager.Inst.TxtPlayChips.text = (int.Parse(UB_Manager.Inst.TxtPlayChips.text) + UB_Manager.Inst.Selected_Bet_Amount).ToString();

            UB_Manager.Inst.TxtTotalBalance.text = (float.Parse(UB_Manager.Inst.TxtTotalBalance.text) - UB_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else if (float.Parse(UB_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(UB_Manager.Inst.TxtTotalBalance.text) >= UB_Manager.Inst.Selected_Bet_Amount)
        {
            // The box is already open, so the chip is stacked on top: a stack of 25 with chip 10
            // becomes 35.
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) + UB_Manager.Inst.Selected_Bet_Amount).ToString();

            if (!UB_Manager.Inst.Play_Plus)
            {
                UB_Manager.Inst.TxtPlayChips.text = "0";
                UB_Manager.Inst.Play_Plus = true;
            }
            UB_Manager.Inst.TxtPlayChips.text = (int.Parse(UB_Manager.Inst.TxtPlayChips.text) + UB_Manager.Inst.Selected_Bet_Amount).ToString();
            UB_Manager.Inst.TxtTotalBalance.text = (float.Parse(UB_Manager.Inst.TxtTotalBalance.text) - UB_Manager.Inst.Selected_Bet_Amount).ToString();
        }
    }

    /// <summary>
    /// Removes the whole stack in one step. The full amount goes back to the balance and comes off
    /// the play-chips total.
    /// </summary>
    public void On_Click_Right_Mouse()
    {
        if (Txt_MyBet.text != "")
        {
            SET_BET_BG();
            BetBox.transform.localScale = Vector3.zero;
            UB_Manager.Inst.TxtPlayChips.text =(int.Parse(UB_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text.ToString())).ToString();

            UB_Manager.Inst.TxtTotalBalance.text = (float.Parse(UB_Manager.Inst.TxtTotalBalance.text)  + int.Parse(Txt_MyBet.text.ToString())).ToString();
            Txt_MyBet.text = "";

            UB_Manager.Inst.Play_Plus = true;
        }
        else
        {
            // With nothing on the cell, it only hides the box and clears the label.
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            UB_Manager.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Takes one chip off while the stack is larger than the chip. With stack 35 and chip 10, the
    /// stack becomes 25 and the balance rises by 10.
    /// </summary>
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        if (Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text.ToString()) > UB_Manager.Inst.Selected_Bet_Amount)
        {
            SET_BET_BG();
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) - UB_Manager.Inst.Selected_Bet_Amount).ToString();

            if (!UB_Manager.Inst.Play_Plus)
            {
                UB_Manager.Inst.Play_Plus = true;
            }
            UB_Manager.Inst.TxtPlayChips.text = (int.Parse(UB_Manager.Inst.TxtPlayChips.text) - UB_Manager.Inst.Selected_Bet_Amount).ToString();
            UB_Manager.Inst.TxtTotalBalance.text = (float.Parse(UB_Manager.Inst.TxtTotalBalance.text) + UB_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else
        {
            // Reached when the stack is empty or no larger than the chip. The whole stack is
            // returned: stack 10 with chip 25 hides the box and adds 10 to the balance.
            BetBox.transform.localScale = Vector3.zero;
            if (Txt_MyBet.text != "")
            {
                UB_Manager.Inst.TxtPlayChips.text = (int.Parse(UB_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
                UB_Manager.Inst.TxtTotalBalance.text = (float.Parse(UB_Manager.Inst.TxtTotalBalance.text) + float.Parse(Txt_MyBet.text)).ToString();
            }
            Txt_MyBet.text = "";

            UB_Manager.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Doubles the stack by adding its own value again, only when the balance covers both that
    /// value and the selected chip. A stack of 50 with balance 200 becomes 100, and the balance
    /// becomes 150.
    /// </summary>
    public void IM_DOUBLE()
    {
        int valueTwo = 0;
        if (Txt_MyBet.text != "") { valueTwo = int.Parse(Txt_MyBet.text); }

        if (Txt_MyBet.text != "" && float.Parse(UB_Manager.Inst.TxtTotalBalance.text) >= UB_Manager.Inst.Selected_Bet_Amount && float.Parse(UB_Manager.Inst.TxtTotalBalance.text) >= valueTwo)
        {
            int valueOne = int.Parse(Txt_MyBet.text);
            Debug.Log("C1 :" + valueOne);
            Debug.Log("C2 :" + valueTwo);
            int valueSum = valueOne + valueTwo;
            Debug.Log("SUM :" + valueSum);
            Txt_MyBet.text = valueSum.ToString();
            UB_Manager.Inst.TxtTotalBalance.text = (float.Parse(UB_Manager.Inst.TxtTotalBalance.text) - valueTwo).ToString();
        }
    }

    /// <summary>
    /// Hides and empties the cell without returning anything to the balance, unlike IM_Reset.
    /// </summary>
    public void IM_CLEAR()
    {
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";

        UB_Manager.Inst.Play_Plus = true;
    }

    /// <summary>
    /// Refunds the whole stack to the balance and hides the cell. An empty cell is left as it is.
    /// </summary>
    public void IM_Reset()
    {
        if (Txt_MyBet.text != "")
        {
            BetBox.transform.localScale = Vector3.zero;
            UB_Manager.Inst.TxtTotalBalance.text = (float.Parse(UB_Manager.Inst.TxtTotalBalance.text) + float.Parse(Txt_MyBet.text)).ToString();
            Txt_MyBet.text = "";

            UB_Manager.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Puts the last bet back on the cell and adds it to play chips, but leaves the balance
    /// unchanged. REPET_LAST_BET does the same and also deducts the amount. Both need a balance at
    /// least equal to the last bet.
    /// </summary>
    public void REPET_LAST_BET_Start()
    {

        if (My_Last_BetValue != string.Empty && float.Parse(UB_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            UB_Manager.Inst.TxtPlayChips.text = (int.Parse(UB_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
        }
    }

    public void REPET_LAST_BET()
    {
        if (My_Last_BetValue != string.Empty && float.Parse(UB_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            UB_Manager.Inst.TxtPlayChips.text = (int.Parse(UB_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
            UB_Manager.Inst.TxtTotalBalance.text = (float.Parse(UB_Manager.Inst.TxtTotalBalance.text) - int.Parse(My_Last_BetValue)).ToString();
        }
    }

    void SET_BET_BG()
    {
        // The chip value is stored first, so a rejoin can restore the sprite. The cases map chip
        // value to sprite index: 10→0, 25→1, 50→2, 100→3, 500→4, 1000→5, 5000→6, 10000→7. Any
        // other value keeps the current sprite, and Selecetd_BET_Background_List needs at least
        // eight entries.
        PlayerPrefs.SetInt(this.gameObject.name + "BetColorUB", UB_Manager.Inst.Selected_Bet_Amount);
        switch (UB_Manager.Inst.Selected_Bet_Amount)
        {
            case 10:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[0];
                break;
            case 25:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[1];
                break;
            case 50:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[2];
                break;
            case 100:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[3];
                break;
            case 500:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[4];
                break;
            case 1000:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[5];
                break;
            case 5000:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[6];
                break;
            case 10000:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[7];
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Uses the same chip-to-sprite mapping as SET_BET_BG but takes the stored value and writes
    /// nothing back, so Start can restore a cell's look.
    /// </summary>
    void SET_BET_BG_REJOIN(int amount)
    {
        switch (amount)
        {
            case 10:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[0];
                break;
            case 25:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[1];
                break;
            case 50:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[2];
                break;
            case 100:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[3];
                break;
            case 500:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[4];
                break;
            case 1000:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[5];
                break;
            case 5000:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[6];
                break;
            case 10000:
                BetBox.GetComponent<Image>().sprite = UB_Manager.Inst.Selecetd_BET_Background_List[7];
                break;
            default:
                break;
        }
    }
}
