/*
 * Handles one betting spot on the board. It places, raises, lowers, doubles, repeats and removes
 * the stake shown in its BetBox, moving the same amount between the balance and play-chip labels
 * on Sorat_Manager.Inst. Amounts live only as label text and are parsed again on every change. The
 * chip size is always Sorat_Manager.Inst.Selected_Bet_Amount. Start must run before any click
 * handler, because it looks up the child objects and restores the box sprite from PlayerPrefs.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using Random = UnityEngine.Random;
public class Sorat_0_To_9_NumberHendler : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start; with several boxes in the scene each Start overwrites it, so it points at
    /// whichever box started last.
    /// </summary>
    public static Sorat_0_To_9_NumberHendler Inst;

    public GameObject BetBox;
    public Text Txt_MyBet;
    /// <summary>
    /// Stake used by the repeat-bet methods; Start sets it to empty, and while it is empty those
    /// methods do nothing.
    /// </summary>
    public string My_Last_BetValue;
    public Animator WinAnimator;
    public GameObject WinBox;

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        My_Last_BetValue = "";
        // Children are found by name: one called BetBox, and one named after this object plus
        // WinAnim that carries the Animator; Txt_MyBet is BetBox's first child.
        BetBox = transform.Find("BetBox").gameObject;
        WinAnimator =  transform.Find(transform.name + "WinAnim").GetComponent<Animator>();
        WinBox = transform.Find(transform.name + "WinAnim").gameObject;
        Txt_MyBet = BetBox.transform.GetChild(0).GetComponent<Text>();
        Txt_MyBet.text = "";
        // The chip value last used on this box is kept under the object name plus BetColorSR,
        // defaulting to 1, so the sprite matches that chip again on the next run.
        if(!PlayerPrefs.HasKey(gameObject.name+"BetColorSR"))
        {
            PlayerPrefs.SetInt(gameObject.name + "BetColorSR",1);
        }
        SET_BET_BG_REJOIN(PlayerPrefs.GetInt(gameObject.name + "BetColorSR"));
    }

    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
      
        // A box scaled to zero on x counts as holding no bet; the balance must be positive and
        // cover the chip. Example: balance 50 with chip 10 shows the box with 10, adds 10 to play
        // chips and leaves 40.
        if(BetBox.transform.localScale.x == 0 && float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) > 0&& float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) >= Sorat_Manager.Inst.Selected_Bet_Amount)
        {
            SET_BET_BG();
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = Sorat_Manager.Inst.Selected_Bet_Amount.ToString();
            // While Play_Plus is false the play-chip label is zeroed before adding, so the first
            // chip placed after it was cleared starts a new total.
            if(!Sorat_Manager.Inst.Play_Plus)
            {   Sorat_Manager.Inst.TxtPlayChips.text = "0";
                Sorat_Manager.Inst.Play_Plus = true;
            }
            Sorat_Manager.Inst.TxtPlayChips.text = (int.Parse(Sorat_Manager.Inst.TxtPlayChips.text) + Sorat_Manager.Inst.Selected_Bet_Amount).ToString();
            Sorat_Manager.Inst.TxtTotalBalance.text = (float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) - Sorat_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else if(float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) > 0&& float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) >= Sorat_Manager.Inst.Selected_Bet_Amount && int.Parse(Txt_MyBet.text + "") + Sorat_Manager.Inst.Selected_Bet_Amount <= 10000)
        {
             Txt_MyBet.text = (int.Parse(Txt_MyBet.text + "") + Sorat_Manager.Inst.Selected_Bet_Amount).ToString();
             if(!Sorat_Manager.Inst.Play_Plus)
            {   Sorat_Manager.Inst.TxtPlayChips.text = "0";
                Sorat_Manager.Inst.Play_Plus = true;
            }
            Sorat_Manager.Inst.TxtPlayChips.text = (int.Parse(Sorat_Manager.Inst.TxtPlayChips.text) + Sorat_Manager.Inst.Selected_Bet_Amount).ToString();
            Sorat_Manager.Inst.TxtTotalBalance.text = (float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) - Sorat_Manager.Inst.Selected_Bet_Amount).ToString();
        }
    }
    public void On_Click_Right_Mouse()
    {
        // Removes the whole stake: play chips drop by it and the balance gets it back, then the
        // box is hidden and emptied; with no stake the box is only hidden.
        if(Txt_MyBet.text != "")
        {
            SET_BET_BG();
            BetBox.transform.localScale = Vector3.zero;
             Sorat_Manager.Inst.TxtPlayChips.text = (int.Parse(Sorat_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text + "")).ToString();
            Sorat_Manager.Inst.TxtTotalBalance.text = (float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text + "")).ToString();
            Txt_MyBet.text = "";
            Sorat_Manager.Inst.Play_Plus = true;
            
        }
        else{
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            Sorat_Manager.Inst.Play_Plus = true;
        }
       
    }
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
      // Takes one chip off only when the stake is larger than the chip, refunding that chip: 15
      // with chip 10 becomes 5 and the balance rises by 10.
      if(Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text + "") > Sorat_Manager.Inst.Selected_Bet_Amount)
        {
            SET_BET_BG();
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text + "") - Sorat_Manager.Inst.Selected_Bet_Amount).ToString();
            if(!Sorat_Manager.Inst.Play_Plus)
            {
                Sorat_Manager.Inst.Play_Plus = true;
            }
           Sorat_Manager.Inst.TxtPlayChips.text = (int.Parse(Sorat_Manager.Inst.TxtPlayChips.text) - Sorat_Manager.Inst.Selected_Bet_Amount).ToString();
            Sorat_Manager.Inst.TxtTotalBalance.text = (float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) + Sorat_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else
        {
            // A stake equal to or below the chip, or an empty box, lands here: 10 with chip 10
            // refunds the whole 10 and hides the box.
            BetBox.transform.localScale = Vector3.zero;
             if(Txt_MyBet.text != "")
            {
            Sorat_Manager.Inst.TxtPlayChips.text = (int.Parse(Sorat_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text + "")).ToString();
            Sorat_Manager.Inst.TxtTotalBalance.text = (float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text + "")).ToString();
            }
            Txt_MyBet.text = "";
            Sorat_Manager.Inst.Play_Plus = true;
        }
    }
    public void IM_DOUBLE()
    {
        int dbl = 0;
        if(Txt_MyBet.text != "")
            dbl = int.Parse(Txt_MyBet.text + "");
        // Needs a stake, a balance covering both the chip and the current stake, and a doubled
        // stake of at most 10000. Example: stake 300, balance 500 gives 600 and balance 200.
        if(Txt_MyBet.text != "" && float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) >= Sorat_Manager.Inst.Selected_Bet_Amount && float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) >= dbl && int.Parse(Txt_MyBet.text + "") + int.Parse(Txt_MyBet.text + "") <= 10000)
        {
            int c1 =int.Parse(Txt_MyBet.text + "");
            Debug.Log("C1 :" + c1);
            Debug.Log("C2 :" + dbl);
            // c1 and dbl both hold the current stake, so sum is twice it, and dbl is the amount
            // moved from balance to play chips.
            int sum = c1 + dbl;
            Debug.Log("SUM :" + sum);
            Txt_MyBet.text = sum.ToString();
            Sorat_Manager.Inst.TxtTotalBalance.text = (float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) - dbl).ToString();
            Sorat_Manager.Inst.TxtPlayChips.text = (int.Parse(Sorat_Manager.Inst.TxtPlayChips.text) + dbl).ToString();
        }
    }
    public void IM_CLEAR()
    {
            // Hides and empties the box without changing the balance or play-chip labels.
            BetBox.transform.localScale = Vector3.zero;
            Txt_MyBet.text = "";
            Sorat_Manager.Inst.Play_Plus = true;
        
    }
    public void REPET_LAST_BET_Start()
    {   
        // Shows the last stake and adds it to play chips but leaves the balance label unchanged,
        // whereas REPET_LAST_BET also deducts it.
        if (My_Last_BetValue != string.Empty && float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;

            Sorat_Manager.Inst.TxtPlayChips.text = (int.Parse(Sorat_Manager.Inst.TxtPlayChips.text.ToString())+int.Parse(Txt_MyBet.text)).ToString();
        }
    }

    public void REPET_LAST_BET()
    {
        if(My_Last_BetValue != string.Empty && float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            BetBox.transform.localScale = Vector3.one;
            Txt_MyBet.text = "";
            Txt_MyBet.text = My_Last_BetValue;
            Sorat_Manager.Inst.TxtPlayChips.text = (int.Parse(Sorat_Manager.Inst.TxtPlayChips.text.ToString())+int.Parse(Txt_MyBet.text)).ToString();
            Sorat_Manager.Inst.TxtTotalBalance.text = (float.Parse(Sorat_Manager.Inst.TxtTotalBalance.text) - int.Parse(My_Last_BetValue)).ToString();
        }
    }
    /// <summary>
    /// Only enables the animator and leaves WinBox's scale alone; Reset_WinAnim shrinks WinBox to
    /// zero and disables the animator again.
    /// </summary>
    public void IM_WIN()
    {
        WinAnimator.enabled = true;
    }
    public void Reset_WinAnim()
    {
        WinBox.transform.localScale = Vector3.zero;
        WinAnimator.enabled = false;
    }

    private void SET_BET_BG()
    {
        // The chip is saved before the sprite is chosen, so it is stored even when it matches no
        // case below.
        PlayerPrefs.SetInt(gameObject.name + "BetColorSR",Sorat_Manager.Inst.Selected_Bet_Amount);
        // Chip values 1, 2, 5, 10, 100, 500 and 1000 map to sprite indices 0 to 6; any other value
        // keeps the current sprite. SET_BET_BG_REJOIN uses the same mapping without saving.
        switch (Sorat_Manager.Inst.Selected_Bet_Amount)
        {
            case 1:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[0];
                break;
            case 2:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[1];
                break;
            case 5:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[2];
                break;
            case 10:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[3];
                break;
            case 100:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[4];
                break;
            case 500:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[5];
                break;
            case 1000:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[6];
                break;
            default:
                break;
        }
    }
    private void SET_BET_BG_REJOIN(int amount)
    {
        switch (amount)
        {
            case 1:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[0];
                break;
            case 2:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[1];
                break;
            case 5:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[2];
                break;
            case 10:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[3];
                break;
            case 100:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[4];
                break;
            case 500:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[5];
                break;
            case 1000:
                BetBox.GetComponent<Image>().sprite = Sorat_Manager.Inst.Selecetd_BET_Background_List[6];
                break;
            default:
                break;
        }
    }
}
