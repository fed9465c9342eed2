/*
 * Represents one roulette table cell that holds the player's stake on that cell and keeps the
 * manager's balance and staked-chip texts in step with it. Every amount lives only as UI text:
 * this cell's own Text, the manager's TxtPlayChips (parsed as int) and TxtTotalBalance (parsed as
 * float). Each change therefore parses the text, adjusts the number and writes it back. A hidden
 * bet box (scale zero) means the cell has no bet. Left and right clicks add or remove one chip of
 * the manager's Selected_Bet_Amount, while the double, clear and repeat methods act on the whole
 * stake, and the hover handlers switch highlight images on and off.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Roullate00_Bet_HightLight : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// Each cell assigns itself in Awake, so this holds whichever cell woke last.
    /// </summary>
    public static Roullate00_Bet_HightLight Inst;
    /// <summary>
    /// When true, moving the pointer away leaves the highlight on.
    /// </summary>
    public bool Selected;

    /// <summary>
    /// The value "small" makes hover light the images in HighLight_My_SmallList instead of this
    /// cell's own image, and skips the manager callbacks.
    /// </summary>
    [SerializeField] private string myButtonName;
    [SerializeField] private List<GameObject> HighLight_My_SmallList;

    public GameObject BetBox;
    public Text Txt_MyBet;
    public string BoxType;
    /// <summary>
    /// An empty string means there is no stake to repeat; otherwise it is integer text read by both
    /// repeat methods.
    /// </summary>
    public string My_Last_BetValue;

    void Awake()
    {
        Inst = this;
        Selected = false;
        My_Last_BetValue = "";
        // Expects the bet box to be the first child and its Text to be that box's first child; an
        // empty text marks the cell as having no stake.
        BetBox = transform.GetChild(0).gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";
        BetBox.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/coinBG");

    }

    /// <summary>
    /// Adds one chip of Selected_Bet_Amount. A hidden box takes the first branch, which shows the
    /// box and sets the stake to the chip value. A visible box adds the chip only while the result
    /// stays at or below 5000: 4990 plus 10 is accepted, but 4990 plus 25 is refused. Both branches
    /// need the balance to cover the chip, and both move the same amount from the balance to the
    /// staked total.
    /// </summary>
    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        if (BetBox.transform.localScale.x == 0 && float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) >= Roullate00_Manager.Inst.Selected_Bet_Amount)
        {
            BetBox.transform.localScale = Vector3.one;
            SET_BET_BG();
            Txt_MyBet.text = Roullate00_Manager.Inst.Selected_Bet_Amount.ToString();
            // When Play_Plus is false, the staked total is reset to zero before this chip is
            // counted, so the round's total starts fresh.
            if (Roullate00_Manager.Inst.Play_Plus == false)
            {
                Roullate00_Manager.Inst.TxtPlayChips.text = "0";
                Roullate00_Manager.Inst.Play_Plus = true;
            }
            Roullate00_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate00_Manager.Inst.TxtPlayChips.text) + Roullate00_Manager.Inst.Selected_Bet_Amount).ToString();
            Roullate00_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) - Roullate00_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else if (float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) >= Roullate00_Manager.Inst.Selected_Bet_Amount && int.Parse(Txt_MyBet.text.ToString()) + Roullate00_Manager.Inst.Selected_Bet_Amount <= 5000)
        {
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) + Roullate00_Manager.Inst.Selected_Bet_Amount).ToString();
            if (Roullate00_Manager.Inst.Play_Plus == false)
            {
                Roullate00_Manager.Inst.TxtPlayChips.text = "0";
                Roullate00_Manager.Inst.Play_Plus = true;
            }
            Roullate00_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate00_Manager.Inst.TxtPlayChips.text) + Roullate00_Manager.Inst.Selected_Bet_Amount).ToString();
            Roullate00_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) - Roullate00_Manager.Inst.Selected_Bet_Amount).ToString();
        }
    }

    /// <summary>
    /// Removes the whole stake in one step, refunding it to the balance and taking it off the
    /// staked total; with no stake it only hides the box.
    /// </summary>
    public void On_Click_Right_Mouse()
    {

        if (Txt_MyBet.text != "")
        {
            BetBox.transform.localScale = Vector3.zero;
            Roullate00_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate00_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text.ToString())).ToString();
            Roullate00_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text.ToString())).ToString();
            Txt_MyBet.text = "";
            // Setting Play_Plus to true stops the next added chip from zeroing the staked total.
            Roullate00_Manager.Inst.Play_Plus = true;
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            Roullate00_Manager.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Takes one chip off the stake. A stake larger than the chip shrinks by the chip value, so 25
    /// with a 10 chip leaves 15. A stake equal to or below the chip, such as 10 or 5 with a 10
    /// chip, is removed entirely and refunded in full.
    /// </summary>
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        if (Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text.ToString()) > Roullate00_Manager.Inst.Selected_Bet_Amount)
        {
            SET_BET_BG();
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) - Roullate00_Manager.Inst.Selected_Bet_Amount).ToString();
            if ((Roullate00_Manager.Inst.Play_Plus == false))
            {
                Roullate00_Manager.Inst.Play_Plus = true;
            }
            Roullate00_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate00_Manager.Inst.TxtPlayChips.text) - Roullate00_Manager.Inst.Selected_Bet_Amount).ToString();
            Roullate00_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) + Roullate00_Manager.Inst.Selected_Bet_Amount).ToString();

        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            if (Txt_MyBet.text != "")
            {
                Roullate00_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate00_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
                Roullate00_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text)).ToString();
            }

            Txt_MyBet.text = "";
            Roullate00_Manager.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Doubles the stake by adding it to itself, so 20 becomes 40 and another 20 moves from the
    /// balance to the staked total. prevbet and RoundPrevbet are both read from the same text.
    /// Nothing changes when there is no stake, or when the balance is below either the stake or the
    /// selected chip.
    /// </summary>
    public void IM_DOUBLE()
    {
        int prevbet = 0;
        if (Txt_MyBet.text != "")
        {
            prevbet = int.Parse(Txt_MyBet.text);
        }

        if (Txt_MyBet.text != "" && float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) >= Roullate00_Manager.Inst.Selected_Bet_Amount && float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) >= prevbet)
        {
            int RoundPrevbet = int.Parse(Txt_MyBet.text);
            Debug.Log("C1 :" + RoundPrevbet);
            Debug.Log("C2 :" + prevbet);

            int sum = RoundPrevbet + prevbet;
            Debug.Log("SUM :" + sum);
            Txt_MyBet.text = sum.ToString();
            Roullate00_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) - prevbet).ToString();
            Roullate00_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate00_Manager.Inst.TxtPlayChips.text) + prevbet).ToString();
        }
    }

    /// <summary>
    /// Hides and empties the stake but leaves the balance and staked total unchanged.
    /// </summary>
    public void IM_CLEAR()
    {
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";
        Roullate00_Manager.Inst.Play_Plus = true;
    }

    /// <summary>
    /// Restores My_Last_BetValue as the stake and adds it to the staked total when the balance
    /// covers it; unlike REPET_LAST_BET, it leaves the balance text unchanged.
    /// </summary>
    public void REPET_LAST_BET_Start()
    {
        if (My_Last_BetValue != string.Empty && float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) >= (int.Parse(My_Last_BetValue)))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Roullate00_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate00_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
        }

    }

    /// <summary>
    /// Does the same restore as REPET_LAST_BET_Start and also deducts the restored amount from the
    /// balance. The stake text is replaced rather than added to, while the staked total grows by
    /// the full value.
    /// </summary>
    public void REPET_LAST_BET()
    {
        if (My_Last_BetValue != string.Empty && float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) >= (int.Parse(My_Last_BetValue)))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Roullate00_Manager.Inst.TxtPlayChips.text = (int.Parse(Roullate00_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
            Roullate00_Manager.Inst.TxtTotalBalance.text = (float.Parse(Roullate00_Manager.Inst.TxtTotalBalance.text) - (int.Parse(My_Last_BetValue))).ToString();
        }

    }

    private void SET_BET_BG()
    {
    }

    /// <summary>
    /// Ordinary cells light their own image and pass their button name to the manager; "small"
    /// cells light every image in their list instead.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (myButtonName != "small")
        {

            GetComponent<Image>().enabled = true;
            Roullate00_Manager.Inst.POINTER_ENTER_HIGHTLIGHT(myButtonName);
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

        // A selected cell keeps its highlight when the pointer leaves.
        if (!Selected)
        {
            if (myButtonName != "small")
            {
                GetComponent<Image>().enabled = false;
                Roullate00_Manager.Inst.POINTER_EXIT_HIGHTLIGHT(myButtonName);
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
