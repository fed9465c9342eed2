/*
 * Manages one betting spot: left clicks place or add a chip, right clicks take back one chip or
 * the whole stake, IM_DOUBLE and the repeat methods restake, and pointer hover highlights the
 * spot. The stake exists only as the text of Txt_MyBet. Most money changes are mirrored by parsing
 * and rewriting EU_Manager's TxtPlayChips and TxtTotalBalance texts, so those texts need to hold
 * numbers whenever these methods run. A spot with zero scale and empty text has no stake, and
 * EU_Manager.Selected_Bet_Amount is the chip size each single-chip step adds or removes.
 */
using System.Collections.Generic;
using UnityEngine;
using  UnityEngine.UI;
using UnityEngine.EventSystems ;
public class EU_Bet_Hightlight : MonoBehaviour , IPointerEnterHandler , IPointerExitHandler 
{
    /// <summary>
    /// Every instance assigns itself in Awake, so Inst refers to whichever spot woke last.
    /// </summary>
    public static EU_Bet_Hightlight Inst;
    public bool Selected;
    [SerializeField] string myButtonName;
    
    [SerializeField] List<GameObject> HighLight_My_SmallList;
    public GameObject BetBox;
    public Text Txt_MyBet;
    public string BoxType;
    /// <summary>
    /// Stake restored by the repeat methods; Awake empties it and nothing else in this class fills
    /// it, so repeating does nothing until other code sets it.
    /// </summary>
    public string My_Last_BetValue;
    private void Awake()
    {
        Inst = this;
        Selected = false;
        My_Last_BetValue = "";
        // Expects the bet box as this object's first child and its Text as that box's first child.
        BetBox = transform.GetChild(0).gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";
        // Resources.Load needs a sprite at Home/coinBG inside a Resources folder.
        BetBox.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/coinBG");
    }

    public void ON_CLICK_LEFT_MOUSE_BUTTON() 
    {
        // This branch places a new stake on a hidden box. Example: balance 100, chip 10 and play
        // chips 0 give a stake of 10, play chips 10 and balance 90.
        if (BetBox.transform.localScale.x.Equals(0) && float.Parse(EU_Manager.Inst.TxtTotalBalance.text) > 0f &&
            float.Parse(EU_Manager.Inst.TxtTotalBalance.text)>= EU_Manager.Inst.Selected_Bet_Amount)
        {
            BetBox.transform.localScale = Vector3.one;
            SET_BET_BG();
            Txt_MyBet.text = EU_Manager.Inst.Selected_Bet_Amount.ToString();
            // When Play_Plus is false the play-chip counter restarts from 0 before this stake is
            // added, then the flag is raised so later stakes accumulate.
            if (!EU_Manager.Inst.Play_Plus)
            {
                EU_Manager.Inst.TxtPlayChips.text = "0";
                EU_Manager.Inst.Play_Plus = true;
            }
            EU_Manager.Inst.TxtPlayChips.text = (int.Parse(EU_Manager.Inst.TxtPlayChips.text) + EU_Manager.Inst.Selected_Bet_Amount).ToString();
            EU_Manager.Inst.TxtTotalBalance.text = (float.Parse(EU_Manager.Inst.TxtTotalBalance.text) - EU_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else if(float.Parse(EU_Manager.Inst.TxtTotalBalance.text) > 0f &&
            float.Parse(EU_Manager.Inst.TxtTotalBalance.text) >= EU_Manager.Inst.Selected_Bet_Amount &&
            int.Parse(Txt_MyBet.text.ToString())+EU_Manager.Inst.Selected_Bet_Amount<=5000)
        {
            // Reached for a visible box. The balance tests repeat the first branch's, so a hidden
            // box with empty text never reaches int.Parse. The 5000 cap lets a stake of 4990 take
            // one more 10 chip but not a 20.
            Txt_MyBet.text = ((int.Parse(Txt_MyBet.text.ToString()))+ (EU_Manager.Inst.Selected_Bet_Amount)).ToString();
            if (!EU_Manager.Inst.Play_Plus)
            {
                EU_Manager.Inst.TxtPlayChips.text = "0";
                EU_Manager.Inst.Play_Plus = true;
            }
            EU_Manager.Inst.TxtPlayChips.text = (int.Parse(EU_Manager.Inst.TxtPlayChips.text) + EU_Manager.Inst.Selected_Bet_Amount).ToString();
            EU_Manager.Inst.TxtTotalBalance.text = (float.Parse(EU_Manager.Inst.TxtTotalBalance.text) - EU_Manager.Inst.Selected_Bet_Amount).ToString();
        }
    }

    /// <summary>
    /// Removes the whole stake at once: its amount is added back to the balance and taken off the
    /// play chips, while an empty box is only hidden. Example: stake 40 and balance 60 give balance
    /// 100.
    /// </summary>
    public void On_Click_Right_Mouse()
    {
        if (Txt_MyBet.text != "")
        {
            BetBox.transform.localScale = Vector3.zero;
            EU_Manager.Inst.TxtPlayChips.text = ((int.Parse(EU_Manager.Inst.TxtPlayChips.text)) - (int.Parse(Txt_MyBet.text))).ToString();
            EU_Manager.Inst.TxtTotalBalance.text = (float.Parse(EU_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text.ToString())).ToString();
            Txt_MyBet.text = "";
            EU_Manager.Inst.Play_Plus = true;
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            EU_Manager.Inst.Play_Plus = true;
        }
    }

    /// <summary>
    /// Takes one chip off per click while the stake exceeds the chip size; otherwise the whole
    /// stake is refunded and the box hidden. With chip 10, a stake of 30 becomes 20 with the
    /// balance up 10, while a stake of 10 or 5 is removed whole.
    /// </summary>
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        if (Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text.ToString())>EU_Manager.Inst.Selected_Bet_Amount)
        {
            SET_BET_BG();
            Txt_MyBet.text = ((int.Parse(Txt_MyBet.text.ToString())) - EU_Manager.Inst.Selected_Bet_Amount).ToString();
            if (!EU_Manager.Inst.Play_Plus)
            {
                EU_Manager.Inst.Play_Plus = true;
            }
            EU_Manager.Inst.TxtPlayChips.text = ((int.Parse(EU_Manager.Inst.TxtPlayChips.text)) - (EU_Manager.Inst.Selected_Bet_Amount)).ToString();
            EU_Manager.Inst.TxtTotalBalance.text = (float.Parse(EU_Manager.Inst.TxtTotalBalance.text) + EU_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else
        {
            BetBox.transform.localScale = Vector3.zero;
            if (Txt_MyBet.text != "")
            {
                EU_Manager.Inst.TxtPlayChips.text = ((int.Parse(EU_Manager.Inst.TxtPlayChips.text)) - (int.Parse(Txt_MyBet.text))).ToString();
                EU_Manager.Inst.TxtTotalBalance.text = (float.Parse(EU_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text)).ToString();
            }
            
            Txt_MyBet.text = "";
            EU_Manager.Inst.Play_Plus = true;
        }
    }
    /// <summary>
    /// Doubles the stake by charging its current value again. The stake must be non-empty, the
    /// balance must cover both the chip size and the stake, and the doubled value must stay within
    /// 5000. Example: stake 200 and balance 500 give stake 400, balance 300 and play chips up 200.
    /// </summary>
    public void IM_DOUBLE()
    {
        int second_Val = 0;
        if (Txt_MyBet.text != "")
        {
            second_Val = int.Parse(Txt_MyBet.text);
        }
        if (Txt_MyBet.text != "" && 
            float.Parse(EU_Manager.Inst.TxtTotalBalance.text)>= EU_Manager.Inst.Selected_Bet_Amount &&
            float.Parse(EU_Manager.Inst.TxtTotalBalance.text) >= second_Val &&
            int.Parse(Txt_MyBet.text) + int.Parse(Txt_MyBet.text) <=5000)
        {
            int c1 = int.Parse(Txt_MyBet.text);
            Debug.Log("C1 :" + c1);
            Debug.Log("C2 :" + second_Val);
            // c1 and second_Val are parsed from the same text, so sum is twice the stake.
            int sum = c1 + second_Val;
            Debug.Log("SUM :" + sum);
            Txt_MyBet.text = sum.ToString();
            EU_Manager.Inst.TxtTotalBalance.text = (float.Parse(EU_Manager.Inst.TxtTotalBalance.text) - second_Val).ToString();
            EU_Manager.Inst.TxtPlayChips.text = (int.Parse(EU_Manager.Inst.TxtPlayChips.text) + second_Val).ToString();
        }
    }
    /// <summary>
    /// Resets only the display; the balance and play-chip texts are not adjusted here.
    /// </summary>
    public void IM_CLEAR()
    {
        BetBox.transform.localScale = Vector3.zero;
        Txt_MyBet.text = "";
        EU_Manager.Inst.Play_Plus = true;
    }
    /// <summary>
    /// Restores the last stake and adds it to play chips without deducting it from the balance;
    /// REPET_LAST_BET is the variant that also deducts.
    /// </summary>
    public void REPET_LAST_BET_Start()
    {
        if (My_Last_BetValue!=string.Empty && float.Parse(EU_Manager.Inst.TxtTotalBalance.text)>= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            EU_Manager.Inst.TxtPlayChips.text = (int.Parse(EU_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
        }
    }
    public void REPET_LAST_BET()
    {
        // Example: last stake 50 and balance 200 give play chips up 50 and balance 150; a balance
        // of 40 leaves everything unchanged.
        if (My_Last_BetValue != string.Empty && float.Parse(EU_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            EU_Manager.Inst.TxtPlayChips.text = (int.Parse(EU_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
            EU_Manager.Inst.TxtTotalBalance.text = ((float.Parse(EU_Manager.Inst.TxtTotalBalance.text)) - (int.Parse(My_Last_BetValue))).ToString();
        }
    }
    private void SET_BET_BG()
    {
        
    }
    /// <summary>
    /// Named spots tint their own Image white at alpha 150 of 255 and pass myButtonName to
    /// EU_Manager.POINTER_ENTER_HIGHTLIGHT. The spot named small instead enables the Image of each
    /// object in HighLight_My_SmallList.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        Debug.Log("<Color=red>COllide >>>>>>>></Color>");
        if (myButtonName != "small")
        {
            GetComponent<Image>().color = new Color32(255, 255, 255, 150);
            EU_Manager.Inst.POINTER_ENTER_HIGHTLIGHT(myButtonName);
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
        // A Selected spot keeps its highlight when the pointer leaves; otherwise the enter effect
        // is undone with a zero-alpha tint or by disabling the list images.
        if (!Selected)
        {
            if (myButtonName != "small")
            {
                GetComponent<Image>().color = new Color(255, 255, 255, 0);
                EU_Manager.Inst.POINTER_EXIT_HIGHTLIGHT(myButtonName);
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
