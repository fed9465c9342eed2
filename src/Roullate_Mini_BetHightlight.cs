/*
 * A clickable bet spot on the mini roulette table that holds its own stake in a child coin label.
 * It moves chips between the manager's balance text and play-chips text. Left click places or
 * raises the stake by the manager's selected bet amount, and right click lowers or removes it.
 * Double, clear and repeat-last work on the same label. All amounts exist only as UI text and are
 * parsed with int.Parse or float.Parse on each action, so those texts must hold numbers. Pointer
 * enter and exit toggle hover highlights and pass this spot's name to the manager.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Roullate_Mini_BetHightlight : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// Set in Awake, so when several of these components exist it refers to whichever one woke
    /// last.
    /// </summary>
    public static Roullate_Mini_BetHightlight Inst;

    /// <summary>
    /// Awake resets it to false; while it is true, OnPointerExit leaves the hover highlight on.
    /// </summary>
    public bool Selected = false;
    /// <summary>
    /// Compared with "small" and with twelve outside-bet names to choose the highlight style, and
    /// passed to the manager on hover.
    /// </summary>
    [SerializeField]
    private string myButtonName;

    /// <summary>
    /// Images switched on and off on hover only when myButtonName is "small".
    /// </summary>
    [SerializeField]
    private List<GameObject> HighLight_My_SmallList;

    public string BoxType;

    /// <summary>
    /// First child of this object. Its scale is 0 with no stake and 1 when shown, which is how the
    /// left click tells a new bet from an added one.
    /// </summary>
    public GameObject BetBox;
    public Text Txt_MyBet;

    /// <summary>
    /// Empty means there is nothing to repeat; otherwise it must parse as an int for both repeat
    /// methods.
    /// </summary>
    public string My_Last_BetValue;

    private void Awake()
    {
        Inst = this;

        Selected = false;

        My_Last_BetValue = "";

        // Relies on child order: child 0 is the coin box, and that box's child 0 carries the Text.
        BetBox = transform.GetChild(0).gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();

        // An empty text means no stake; the right-click and double methods check for it before
        // parsing.
        Txt_MyBet.text = "";

        BetBox.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/coinBG");

    }

    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        // New-bet path: the box is hidden and the balance is positive and covers the selected
        // amount. For example, with balance 100 and amount 10, the box shows 10, play chips rise
        // by 10 and the balance becomes 90.
        if(BetBox.transform.localScale.x == 0 && float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) >= Roullate_Mini_Manager.Inst.Selected_Bet_Amount)
        {
            Debug.Log("BAL :" + float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text));

            BetBox.transform.localScale = Vector3.one;

            SET_BET_BG();

            Txt_MyBet.text = Roullate_Mini_Manager.Inst.Selected_Bet_Amount.ToString();

            // When Play_Plus is false, the play-chips text is set to 0 before adding, and the flag
            // is raised so later clicks add to the total.
            if (!Roullate_Mini_Manager.Inst.Play_Plus)
            {
                Roullate_Mini_Manager.Inst.TxtPlayChips.text = "0";
                Roullate_Mini_Manager.Inst.Play_Plus = true;
            }

            //Play Amount Set
            Roullate_Mini_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_Mini_Manager.Inst.TxtPlayChips.text) + Roullate_Mini_Manager.Inst.Selected_Bet_Amount).ToString();

            //Main balance set
            Roullate_Mini_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) - Roullate_Mini_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else
        {
            // Add-to path, with a cap of 5000 per spot: with 4995 staked and an amount of 10, the
            // total of 5005 exceeds the cap and nothing changes. A hidden box with too little
            // balance also lands here and fails the same balance checks before the stake text is
            // parsed.
            if(float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) >= Roullate_Mini_Manager.Inst.Selected_Bet_Amount && (int.Parse(Txt_MyBet.text.ToString())+ Roullate_Mini_Manager.Inst.Selected_Bet_Amount <= 5000))
            {
                Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) + Roullate_Mini_Manager.Inst.Selected_Bet_Amount).ToString();

                if (!Roullate_Mini_Manager.Inst.Play_Plus)
                {
                    Roullate_Mini_Manager.Inst.TxtPlayChips.text = "0";
                    Roullate_Mini_Manager.Inst.Play_Plus = true;
                }

                //Play Amount Set
                Roullate_Mini_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_Mini_Manager.Inst.TxtPlayChips.text)+ Roullate_Mini_Manager.Inst.Selected_Bet_Amount).ToString();

                //Main balance set
                Roullate_Mini_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) - Roullate_Mini_Manager.Inst.Selected_Bet_Amount).ToString();
            }
        }

    }

    /// <summary>
    /// Removes the whole stake from this spot: it refunds the stake to the balance, subtracts it
    /// from play chips, then hides the box. For example, stake 30, play chips 50 and balance 70
    /// become play chips 20 and balance 100.
    /// </summary>
    public void On_Click_Right_Mouse()
    {
        if (Txt_MyBet.text != "")
        {
            BetBox.transform.localScale = Vector3.zero;

            //Play Amount Set
            Roullate_Mini_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_Mini_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text.ToString())).ToString();

            //Main balance set
            Roullate_Mini_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text.ToString())).ToString();
            Txt_MyBet.text = "";
            // Both branches set the flag, so the next placement does not reset play chips.
            Roullate_Mini_Manager.Inst.Play_Plus = true;
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;

            Txt_MyBet.text = "";
            Roullate_Mini_Manager.Inst.Play_Plus = true;
        }

    }

    /// <summary>
    /// Lowers the stake by one selected amount while the stake stays above that amount; otherwise
    /// it removes the stake entirely. With an amount of 10, a stake of 30 becomes 20. A stake of 10
    /// is not greater than 10, so the else branch refunds 10 and clears the spot.
    /// </summary>
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        if (Txt_MyBet.text!="" && int.Parse(Txt_MyBet.text.ToString()) > Roullate_Mini_Manager.Inst.Selected_Bet_Amount)
        {
            Debug.Log("BAL :" + float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text));

            SET_BET_BG();
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) - Roullate_Mini_Manager.Inst.Selected_Bet_Amount).ToString();

            if (!Roullate_Mini_Manager.Inst.Play_Plus)
            {
                Roullate_Mini_Manager.Inst.Play_Plus = true;
            }

            //Play Amount Set
            Roullate_Mini_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_Mini_Manager.Inst.TxtPlayChips.text) - Roullate_Mini_Manager.Inst.Selected_Bet_Amount).ToString();

            //Main balance set
            Roullate_Mini_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) + Roullate_Mini_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else
        {
            // This branch also covers an empty stake, where only the box scale, the text and the
            // flag change.
            BetBox.transform.localScale = Vector3.zero;
            if (Txt_MyBet.text != "")
            {
                //Play Amount Set
                Roullate_Mini_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_Mini_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();

                //Main balance set
                Roullate_Mini_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text)).ToString();
            }
            Txt_MyBet.text = "";
            Roullate_Mini_Manager.Inst.Play_Plus = true;
        }
        
    }

    /// <summary>
    /// Doubles the stake by charging its current value again. It needs a non-empty stake, a balance
    /// of at least the selected amount and at least the current stake, and a doubled stake of 5000
    /// or less. For example, stake 40 and balance 100 become stake 80 and balance 60, with play
    /// chips up by 40.
    /// </summary>
    public void IM_DOUBLE()
    {
        // C2 stays 0 for an empty stake, but the condition below then fails on its first check.
        int C2 = 0;
        if(Txt_MyBet.text != "")
        {
            C2 = int.Parse(Txt_MyBet.text);
        }
        if (Txt_MyBet.text!="" && float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) >= Roullate_Mini_Manager.Inst.Selected_Bet_Amount && float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) >= C2 && (int.Parse(Txt_MyBet.text) + int.Parse(Txt_MyBet.text) <= 5000))
        {
            int C1 = int.Parse(Txt_MyBet.text);
            Debug.Log("C1 :" + C1);
            Debug.Log("C2 :" + C2);
            int Sum = C1 + C2;
            Debug.Log("SUM :" + Sum);
            Txt_MyBet.text = Sum.ToString();

            //Main balance set
            Roullate_Mini_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) - C2).ToString();

            //Play Amount Set
            Roullate_Mini_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_Mini_Manager.Inst.TxtPlayChips.text) + C2).ToString();
        }
    }

    /// <summary>
    /// Hides and empties the stake but leaves the balance and play-chips texts as they are.
    /// </summary>
    public void IM_CLEAR()
    {
        BetBox.transform.localScale = Vector3.zero;

        Txt_MyBet.text = "";
        Roullate_Mini_Manager.Inst.Play_Plus = true;
    }

    /// <summary>
    /// Shows My_Last_BetValue as the stake when the balance covers it and adds it to play chips.
    /// Unlike REPET_LAST_BET, it leaves the balance text unchanged. It replaces any shown stake
    /// rather than adding to it.
    /// </summary>
    public void REPET_LAST_BET_Start()
    {
        if(My_Last_BetValue!=string.Empty && float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;

            //Play Amount Set
            Roullate_Mini_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_Mini_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();

        }
    }

    /// <summary>
    /// The same restore, but it also deducts the value from the balance. For example, a last bet of
    /// 50 with balance 200 gives stake 50, balance 150 and play chips up by 50.
    /// </summary>
    public void REPET_LAST_BET()
    {
        if (My_Last_BetValue != string.Empty && float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;

            //Play Amount Set
            Roullate_Mini_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate_Mini_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();

            //Main balance set
            Roullate_Mini_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate_Mini_Manager.Inst.TxtTotalBalance.text) - int.Parse(My_Last_BetValue)).ToString();

        }
    }

    private void SET_BET_BG()
    {      

    }

    /// <summary>
    /// The twelve outside-bet names light their parent's Image, and other named spots tint their
    /// own Image at alpha 150 of 255; both then notify the manager. A "small" spot lights every
    /// image in HighLight_My_SmallList and skips the manager call.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        Debug.Log("<Color=red>COllide >>>>>>>></Color>");
        if (myButtonName != "small")
        {
            if (myButtonName.Equals("_1st12") || myButtonName.Equals("_2st12") || myButtonName.Equals("_3st12")
                    || myButtonName.Equals("_2to1_1") || myButtonName.Equals("_2to1_2") || myButtonName.Equals("_2to1_3")
                    || myButtonName.Equals("_1to18") || myButtonName.Equals("_19to36") || myButtonName.Equals("Even")
                    || myButtonName.Equals("Odd") || myButtonName.Equals("Red_c") || myButtonName.Equals("Black_c"))
            {
                transform.parent.GetComponent<Image>().enabled = true;

            }
            else
            {
                GetComponent<Image>().color = new Color32(255, 255, 255, 150);
            }
            Roullate_Mini_Manager.Inst.POINTER_ENTER_HIGHTLIGHT(myButtonName);
        }
        else
        {
            for (int i = 0; i < HighLight_My_SmallList.Count; i++)
            {
                HighLight_My_SmallList[i].GetComponent<Image>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Mirrors OnPointerEnter to remove the highlight, but does nothing while Selected is true.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        Debug.Log("<Color=red>Exit COllide >>>>>>>></Color>");
        if (!Selected)
        {
            if(myButtonName != "small")
            {
                if (myButtonName.Equals("_1st12") || myButtonName.Equals("_2st12") || myButtonName.Equals("_3st12")
                    || myButtonName.Equals("_2to1_1") || myButtonName.Equals("_2to1_2") || myButtonName.Equals("_2to1_3")
                    || myButtonName.Equals("_1to18") || myButtonName.Equals("_19to36") || myButtonName.Equals("Even")
                    || myButtonName.Equals("Odd") || myButtonName.Equals("Red_c") || myButtonName.Equals("Black_c"))
                {
                    transform.parent.GetComponent<Image>().enabled = false;

                }
                else
                {
                    GetComponent<Image>().color = new Color(255, 255, 255, 0);
                }
                Roullate_Mini_Manager.Inst.POINTER_EXIT_HIGHTLIGHT(myButtonName);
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
