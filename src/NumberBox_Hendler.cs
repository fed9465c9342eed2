/*
 * Each instance runs one clickable box on a number betting board, and its BoxType string sets its
 * role: "SNO" boxes hold a stake, "SNOTOP" boxes choose which block of three-digit numbers is
 * active, and "Arrow" boxes pass clicks on to Arrow_Box_hendler. A stake is kept in three places
 * that the handlers update together: this box's Txt_MyBet label, the shared TxtPlayChips and
 * TxtTotalBalance labels on DoubleChanceHendler.Inst, and a "number-amount" string in one of
 * DoubleChanceHendler's lists. That list is picked by the digit count of the box number and, for
 * three digits, by selected_Tripple_TopNo. A left click places or raises a stake, and a right
 * click lowers or clears it. Choosing a top box goes through EventSetup, and subscribed boxes
 * repaint themselves in IM_SELECTED. Amounts are stored as label text and parsed again at every
 * step, so those labels must hold numeric text whenever these handlers run.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class NumberBox_Hendler : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in Awake. When several boxes exist, it points to whichever box ran
    /// Awake last.
    /// </summary>
    public static NumberBox_Hendler Inst;
    /// <summary>
    /// Shows the box number, which Awake copies from the GameObject name. While a stake is placed,
    /// a trailing "\n" is appended, so every reader strips "\n" and "\r" before comparing or
    /// parsing it.
    /// </summary>
    public Text TxtMyBox_Number;
    /// <summary>
    /// Stake label for SNO boxes. An empty string means no stake; any other value is integer text
    /// that the click handlers parse, add to and subtract from.
    /// </summary>
    public Text Txt_MyBet;
    /// <summary>
    /// Start captures this from the Image, and RESET_DATA puts it back when a stake is cleared.
    /// </summary>
    [SerializeField] Sprite BoxDefoult_BG;
    /// <summary>
    /// Role tag compared against "SNO", "SNOTOP" and "Arrow". Awake reads it, so it has to be set
    /// on the component before the object wakes.
    /// </summary>
    public string BoxType;
    public GameObject BetBox;
    /// <summary>
    /// Set to true when a stake is first placed; cleared by RESET_DATA and by the right-click clear
    /// path.
    /// </summary>
    public bool Box_Clicked;
    /// <summary>
    /// Stake text replayed by REPET_LAST_BET. Awake empties it, which keeps replay off until it is
    /// assigned a value.
    /// </summary>
    public string My_Last_BetValue;
    Vector3 MPOS;
    /// <summary>
    /// Finds the labels by child index: child 1 is the number label and child 2 is the stake label.
    /// The hierarchy under each box must keep that order.
    /// </summary>
    private void Awake()
    {
        Inst = this;
        My_Last_BetValue = "";
        // Arrow boxes get no number label here, so TxtMyBox_Number keeps whatever was serialized
        // for them.
        if (BoxType != "Arrow")
        {
            TxtMyBox_Number = transform.GetChild(1).GetComponent<Text>();
            TxtMyBox_Number.text = name;
        }
        // Only SNO boxes look up and clear a stake label. The other types rely on the serialized
        // Txt_MyBet when code below touches it.
        if (BoxType.Equals("SNO"))
        {
            Txt_MyBet = transform.GetChild(2).GetComponent<Text>();
            Txt_MyBet.text = "";
        }

    }
    /// <summary>
    /// Runs after every Awake, so the default background is the sprite the Image shows at startup,
    /// before any selection changes it.
    /// </summary>
    void Start()
    {
        BoxDefoult_BG = GetComponent<Image>().sprite;
        // The top box named "000" selects itself at startup. Three-digit stakes therefore go to
        // Tripple000 until another top box is chosen.
        if (BoxType.Equals("SNOTOP") && name.Equals("000"))
        {
            EventSetup.MYSelectedTOPBOX(name);
            DoubleChanceHendler.Inst.selected_Tripple_TopNo = name;
        }
    }

    /// <summary>
    /// Handles a click on a top box. It announces the selection, clears the triple boxes, refills
    /// them starting from this box's number (name "300" gives 300), and then lets
    /// DoubleChanceHendler mark the boxes that already hold stakes. The reset comes before the
    /// refill so stale values are not kept.
    /// </summary>
    public void ONCLICK_BLUE_LINE()
    {
        if (BoxType.Equals("SNOTOP"))
        {
            EventSetup.MYSelectedTOPBOX(name);
            TripleBoxHendler.Inst.RESET_ALL_BOX();
            SET_TRIPLE_NO(int.Parse(name));
            DoubleChanceHendler.Inst.CHECK_AND_SET_ALREDY_CLICKET_BOX();
        }

    }
    /// <summary>
    /// Places or raises a stake on an SNO box. Both parts are gated on the shared balance being
    /// positive and covering Selected_Bet_Amount. For example, with a balance of 50 and an amount
    /// of 100, an SNO box falls to the else branch and nothing changes.
    /// </summary>
    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        Debug.Log("LeftClicked>>>>>>>>>>");
        if (BoxType.Equals("SNO") && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) > 0 && (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= DoubleChanceHendler.Inst.Selected_Bet_Amount))
        {
            // An unstaked box is recognized by its sprite name ("BgYellow1", "BgYellow2" or
            // "WinSelected"). Any other sprite counts as already staked, and ON_Box_Click and
            // SelectedORnot use the same test.
            if (GetComponent<Image>().sprite.name.Equals("BgYellow1") || (GetComponent<Image>().sprite.name.Equals("BgYellow2")) || (GetComponent<Image>().sprite.name.Equals("WinSelected")))
            {
                Box_Clicked = true;
                GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
                TxtMyBox_Number.color = Color.white;
                // Adds a fresh "number-amount" entry for this box. This is the first stake, so no
                // existing entry is looked up.
                SET_TRIPPLE_BOX_BETCLICK();

                // The trailing line break stays on the label while the stake is shown. RESET_DATA
                // removes it.
                TxtMyBox_Number.text = TxtMyBox_Number.text + "\n";
                Txt_MyBet.text = DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString();
                if (BoxType != "Arrow" && BoxType != "SNOTOP")
                {
                    // While Play_Plus is false, TxtPlayChips restarts from "0" before adding. The
                    // flag is then set so later stakes accumulate. For example, with Play_Plus
                    // false, an amount of 10 and a balance of 500, the chips label becomes "10"
                    // and the balance becomes "490".
                    if (DoubleChanceHendler.Inst.Play_Plus == false)
                    {
                        DoubleChanceHendler.Inst.TxtPlayChips.text = "0";
                        DoubleChanceHendler.Inst.Play_Plus = true;
                    }
                    DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) + DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                    DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) - DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                }
            }
            else
            {
                if (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) > 0 && (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= DoubleChanceHendler.Inst.Selected_Bet_Amount))
                {
                    // Raises an existing stake by one step. For example, stake "20" plus amount 10
                    // gives "30", and the list entry is rewritten as "7-30" for box 7.
                    Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) + DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                    // Builds the "number-stake" key with line breaks stripped from both halves,
                    // because CHECK_And_Update_Tripple_List splits it on '-' and parses each side
                    // as an int.
                    CHECK_And_Update_Tripple_List(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + Txt_MyBet.text.Replace("\n", "").Replace("\r", ""));
                    if (BoxType != "Arrow" && BoxType != "SNOTOP")
                    {
                        if (DoubleChanceHendler.Inst.Play_Plus == false)
                        {
                            DoubleChanceHendler.Inst.TxtPlayChips.text = "0";
                            DoubleChanceHendler.Inst.Play_Plus = true;
                        }
                        DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) + DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                        DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) - DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                    }
                }
            }

        }
        else
        {
            // Reached by non-SNO boxes, or by SNO boxes when the balance cannot cover the amount.
            // A top box repeats the ONCLICK_BLUE_LINE steps, and an Arrow box hands the click to
            // its own handler.
            if (BoxType.Equals("SNOTOP"))
            {
                EventSetup.MYSelectedTOPBOX(name);
                TripleBoxHendler.Inst.RESET_ALL_BOX();
                SET_TRIPLE_NO(int.Parse(name));
                DoubleChanceHendler.Inst.CHECK_AND_SET_ALREDY_CLICKET_BOX();
            }
            if (BoxType.Equals("Arrow"))
            {
                gameObject.GetComponent<Arrow_Box_hendler>().ON_LEFT_Box_Click();
            }
        }
    }
    /// <summary>
    /// On an SNO box, lowers the stake by one step while more than one step remains, and otherwise
    /// clears it. For example, with an amount of 10, a stake of 30 becomes 20, chips drop by 10 and
    /// the balance rises by 10. A stake of 10 takes the clear path instead.
    /// </summary>
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        Debug.Log("RightClicked>>>>>>>>>>");
        if (BoxType.Equals("SNO"))
        {
            // The empty check comes first so that int.Parse never receives "". An empty box goes
            // straight to the clear path.
            if (Txt_MyBet.text != "" && (int.Parse(Txt_MyBet.text.ToString())) > DoubleChanceHendler.Inst.Selected_Bet_Amount)
            {
                Txt_MyBet.text = (int.Parse(Txt_MyBet.text.ToString()) - DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                CHECK_And_Update_Tripple_List(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + Txt_MyBet.text.Replace("\n", "").Replace("\r", ""));
                if (BoxType != "Arrow" && BoxType != "SNOTOP")
                {
                    if (DoubleChanceHendler.Inst.Play_Plus == false)
                    {
                        DoubleChanceHendler.Inst.Play_Plus = true;
                    }
                    // Refunds one step. Chips and balance move by the same amount in opposite
                    // directions, so their sum is kept.
                    DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) - DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                    DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) + DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                }
            }
            else
            {
                // Refunds the whole remaining stake when there is one. The list entry and the look
                // are reset even when the stake label was already empty.
                if (BoxType != "Arrow" && BoxType != "SNOTOP" && Txt_MyBet.text != "")
                {
                    DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
                    DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text)).ToString();
                }
                // The list entry has to go before RESET_DATA. Otherwise the box would look empty
                // while a "number-amount" entry for it remained.
                Remove_Index_AfterEptyBox();
                RESET_DATA();
                DoubleChanceHendler.Inst.Play_Plus = true;
                Box_Clicked = false;
            }
        }
        else if (BoxType.Equals("Arrow"))
        {
            gameObject.GetComponent<Arrow_Box_hendler>().ON_Right_Box_Click();
        }
    }
    /// <summary>
    /// Writes a "number-stake" string such as "45-30" into the list that matches this box. The list
    /// is chosen by the stripped label length: 1 digit uses Single0To9, 2 uses Double00To99, and 3
    /// or more uses the Tripple list named by selected_Tripple_TopNo. Every entry whose number part
    /// matches is overwritten. If none matches, the string is appended.
    /// </summary>
    void CHECK_And_Update_Tripple_List(string no)
    {
        string[] data = no.Split('-');
        // Both halves are parsed to int, so "07" and "7" compare equal here.
        int numberOFData = int.Parse(data[0]);
        int amountOFData = int.Parse(data[1]);
        bool isAvailable = false;
        // Labels of one character go to Single0To9.
        if (TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 1)
        {
            isAvailable = false;
            for (int i = 0; i < DoubleChanceHendler.Inst.Single0To9.Count; i++)
            {
                int indexOFData = int.Parse(DoubleChanceHendler.Inst.Single0To9[i].Split('-')[0]);
                if (numberOFData.Equals(indexOFData))
                {
                    isAvailable = true;
                    DoubleChanceHendler.Inst.Single0To9[i] = no;
                }
            }
            if (!isAvailable)
            {
                DoubleChanceHendler.Inst.Single0To9.Add(no); ;
            }
        }
        else if (TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length > 1 && TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 2)
        {
            isAvailable = false;
            for (int i = 0; i < DoubleChanceHendler.Inst.Double00To99.Count; i++)
            {
                int indexOFData = int.Parse(DoubleChanceHendler.Inst.Double00To99[i].Split('-')[0]);
                if (numberOFData.Equals(indexOFData))
                {
                    isAvailable = true;
                    DoubleChanceHendler.Inst.Double00To99[i] = no;
                }
            }
            if (!isAvailable)
            {
                DoubleChanceHendler.Inst.Double00To99.Add(no); ;
            }
        }
        else if (TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length >= 3)
        {
            isAvailable = false;
            switch (DoubleChanceHendler.Inst.selected_Tripple_TopNo)
            {
                case "000":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple000.Count; i++)
                    {
                        int indexOFData = int.Parse(DoubleChanceHendler.Inst.Tripple000[i].Split('-')[0]);
                        if (numberOFData.Equals(indexOFData))
                        {
                            isAvailable = true;
                            DoubleChanceHendler.Inst.Tripple000[i] = no;
                        }
                    }
                    break;
                case "100":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple100.Count; i++)
                    {
                        int indexOFData = int.Parse(DoubleChanceHendler.Inst.Tripple100[i].Split('-')[0]);
                        if (numberOFData.Equals(indexOFData))
                        {
                            isAvailable = true;
                            DoubleChanceHendler.Inst.Tripple100[i] = no;
                        }
                    }
                    break;
                case "200":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple200.Count; i++)
                    {
                        int indexOFData = int.Parse(DoubleChanceHendler.Inst.Tripple200[i].Split('-')[0]);
                        if (numberOFData.Equals(indexOFData))
                        {
                            isAvailable = true;
                            DoubleChanceHendler.Inst.Tripple200[i] = no;
                        }
                    }
                    break;
                case "300":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple300.Count; i++)
                    {
                        int indexOFData = int.Parse(DoubleChanceHendler.Inst.Tripple300[i].Split('-')[0]);
                        if (numberOFData.Equals(indexOFData))
                        {
                            isAvailable = true;
                            DoubleChanceHendler.Inst.Tripple300[i] = no;
                        }
                    }
                    break;
                case "400":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple400.Count; i++)
                    {
                        int indexOFData = int.Parse(DoubleChanceHendler.Inst.Tripple400[i].Split('-')[0]);
                        if (numberOFData.Equals(indexOFData))
                        {
                            isAvailable = true;
                            DoubleChanceHendler.Inst.Tripple400[i] = no;
                        }
                    }
                    break;
                case "500":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple500.Count; i++)
                    {
                        int indexOFData = int.Parse(DoubleChanceHendler.Inst.Tripple500[i].Split('-')[0]);
                        if (numberOFData.Equals(indexOFData))
                        {
                            isAvailable = true;
                            DoubleChanceHendler.Inst.Tripple500[i] = no;
                        }
                    }
                    break;
                case "600":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple600.Count; i++)
                    {
                        int indexOFData = int.Parse(DoubleChanceHendler.Inst.Tripple600[i].Split('-')[0]);
                        if (numberOFData.Equals(indexOFData))
                        {
                            isAvailable = true;
                            DoubleChanceHendler.Inst.Tripple600[i] = no;
                        }
                    }
                    break;
                case "700":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple700.Count; i++)
                    {
                        int indexOFData = int.Parse(DoubleChanceHendler.Inst.Tripple700[i].Split('-')[0]);
                        if (numberOFData.Equals(indexOFData))
                        {
                            isAvailable = true;
                            DoubleChanceHendler.Inst.Tripple700[i] = no;
                        }
                    }
                    break;
                case "800":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple800.Count; i++)
                    {
                        int indexOFData = int.Parse(DoubleChanceHendler.Inst.Tripple800[i].Split('-')[0]);
                        if (numberOFData.Equals(indexOFData))
                        {
                            isAvailable = true;
                            DoubleChanceHendler.Inst.Tripple800[i] = no;
                        }
                    }
                    break;
                case "900":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple900.Count; i++)
                    {
                        int indexOFData = int.Parse(DoubleChanceHendler.Inst.Tripple900[i].Split('-')[0]);
                        if (numberOFData.Equals(indexOFData))
                        {
                            isAvailable = true;
                            DoubleChanceHendler.Inst.Tripple900[i] = no;
                        }
                    }
                    break;
            }
            // No entry matched, so the string is appended to the list for the selected top box. If
            // selected_Tripple_TopNo is none of the ten keys, nothing is written.
            if (!isAvailable)
            {
                switch (DoubleChanceHendler.Inst.selected_Tripple_TopNo)
                {
                    case "000":
                        DoubleChanceHendler.Inst.Tripple000.Add(no);
                        break;
                    case "100":
                        DoubleChanceHendler.Inst.Tripple100.Add(no);
                        break;
                    case "200":
                        DoubleChanceHendler.Inst.Tripple200.Add(no);
                        break;
                    case "300":
                        DoubleChanceHendler.Inst.Tripple300.Add(no);
                        break;
                    case "400":
                        DoubleChanceHendler.Inst.Tripple400.Add(no);
                        break;
                    case "500":
                        DoubleChanceHendler.Inst.Tripple500.Add(no);
                        break;
                    case "600":
                        DoubleChanceHendler.Inst.Tripple600.Add(no);
                        break;
                    case "700":
                        DoubleChanceHendler.Inst.Tripple700.Add(no);
                        break;
                    case "800":
                        DoubleChanceHendler.Inst.Tripple800.Add(no);
                        break;
                    case "900":
                        DoubleChanceHendler.Inst.Tripple900.Add(no);
                        break;

                }
            }
        }
    }
    /// <summary>
    /// Appends a new "number-amount" entry using the current Selected_Bet_Amount. The digit count
    /// picks the list as in CHECK_And_Update_Tripple_List; for example, box "45" with an amount of
    /// 10 adds "45-10" to Double00To99. Existing entries are not checked, so callers use it only
    /// for a box that had no stake.
    /// </summary>
    void SET_TRIPPLE_BOX_BETCLICK()
    {
        if (TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 1)
        {
            DoubleChanceHendler.Inst.Single0To9.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());

        }
        else if (TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length > 1 && TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 2)
        {
            DoubleChanceHendler.Inst.Double00To99.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
        }
        else if (TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length >= 3)
        {
            // Three-digit boxes file into the Tripple list matching selected_Tripple_TopNo. An
            // unmatched key adds nothing.
            Debug.Log("SELECTED AMOUNT :::" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
            switch (DoubleChanceHendler.Inst.selected_Tripple_TopNo)
            {
                case "000":
                    DoubleChanceHendler.Inst.Tripple000.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;
                case "100":
                    DoubleChanceHendler.Inst.Tripple100.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;
                case "200":
                    DoubleChanceHendler.Inst.Tripple200.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;
                case "300":
                    DoubleChanceHendler.Inst.Tripple300.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;
                case "400":
                    DoubleChanceHendler.Inst.Tripple400.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;
                case "500":
                    DoubleChanceHendler.Inst.Tripple500.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;
                case "600":
                    DoubleChanceHendler.Inst.Tripple600.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;
                case "700":
                    DoubleChanceHendler.Inst.Tripple700.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;
                case "800":
                    DoubleChanceHendler.Inst.Tripple800.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;
                case "900":
                    DoubleChanceHendler.Inst.Tripple900.Add(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;
            }
        }
    }
    /// <summary>
    /// Deletes this box's entries from the list chosen by digit count and, for three digits, by
    /// selected_Tripple_TopNo. The number part is compared as text rather than as an int, so "07"
    /// matches only an entry written as "07".
    /// </summary>
    void Remove_Index_AfterEptyBox()
    {
        if (TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 1)
        {
            for (int i = 0; i < DoubleChanceHendler.Inst.Single0To9.Count; i++)
            {
                if (DoubleChanceHendler.Inst.Single0To9[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                {
                    DoubleChanceHendler.Inst.Single0To9.Remove(DoubleChanceHendler.Inst.Single0To9[i]);
                }
            }
        }
        else if (TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length > 1 && TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 2)
        {
            for (int i = 0; i < DoubleChanceHendler.Inst.Double00To99.Count; i++)
            {
                if (DoubleChanceHendler.Inst.Double00To99[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                {
                    DoubleChanceHendler.Inst.Double00To99.Remove(DoubleChanceHendler.Inst.Double00To99[i]);
                }
            }
        }
        else if (TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length >= 3)
        {
            switch (DoubleChanceHendler.Inst.selected_Tripple_TopNo)
            {
                case "000":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple000.Count; i++)
                    {
                        if (DoubleChanceHendler.Inst.Tripple000[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple000.Remove(DoubleChanceHendler.Inst.Tripple000[i]);
                        }
                    }
                    break;
                case "100":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple100.Count; i++)
                    {
                        if (DoubleChanceHendler.Inst.Tripple100[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple100.Remove(DoubleChanceHendler.Inst.Tripple100[i]);
                        }
                    }
                    break;
                case "200":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple200.Count; i++)
                    {
                        if (DoubleChanceHendler.Inst.Tripple200[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple200.Remove(DoubleChanceHendler.Inst.Tripple200[i]);
                        }
                    }
                    break;
                case "300":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple300.Count; i++)
                    {
                        if (DoubleChanceHendler.Inst.Tripple300[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple300.Remove(DoubleChanceHendler.Inst.Tripple300[i]);
                        }
                    }
                    break;
                case "400":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple400.Count; i++)
                    {
                        if (DoubleChanceHendler.Inst.Tripple400[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple400.Remove(DoubleChanceHendler.Inst.Tripple400[i]);
                        }
                    }
                    break;
                case "500":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple500.Count; i++)
                    {
                        if (DoubleChanceHendler.Inst.Tripple500[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple500.Remove(DoubleChanceHendler.Inst.Tripple500[i]);
                        }
                    }
                    break;
                case "600":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple600.Count; i++)
                    {
                        if (DoubleChanceHendler.Inst.Tripple600[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple600.Remove(DoubleChanceHendler.Inst.Tripple600[i]);
                        }
                    }
                    break;
                case "700":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple700.Count; i++)
                    {
                        if (DoubleChanceHendler.Inst.Tripple700[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple700.Remove(DoubleChanceHendler.Inst.Tripple700[i]);
                        }
                    }
                    break;
                case "800":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple800.Count; i++)
                    {
                        if (DoubleChanceHendler.Inst.Tripple800[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple800.Remove(DoubleChanceHendler.Inst.Tripple800[i]);
                        }
                    }
                    break;
                case "900":
                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple900.Count; i++)
                    {
                        if (DoubleChanceHendler.Inst.Tripple900[i].Split('-')[0].Equals(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple900.Remove(DoubleChanceHendler.Inst.Tripple900[i]);
                        }
                    }
                    break;

            }
        }
    }


    /// <summary>
    /// The box listens for top-box announcements only while enabled. OnDisable removes the handler
    /// again so a disabled box is not repainted.
    /// </summary>
    private void OnEnable()
    {
        EventSetup.SelectedTOPBOX += IM_SELECTED;
    }
    private void OnDisable()
    {
        EventSetup.SelectedTOPBOX -= IM_SELECTED;
    }
    /// <summary>
    /// Handles a top-box announcement. The named top box records itself as selected_Tripple_TopNo
    /// and shows the TopSelected sprite, and every other top box falls back to TopBoxBG. Non-top
    /// boxes ignore the call. The parameter hides the inherited name, which is why the comparison
    /// uses this.name.
    /// </summary>
    public void IM_SELECTED(string name)
    {
        if (BoxType.Equals("SNOTOP") && this.name.Equals(name))
        {
            DoubleChanceHendler.Inst.selected_Tripple_TopNo = name;
            GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/TopSelected");
        }
        else if (BoxType.Equals("SNOTOP"))
        {
            GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/TopBoxBG");
        }
    }
    /// <summary>
    /// Reverts only the named top box to TopBoxBG. Unlike IM_SELECTED, it leaves the others and
    /// selected_Tripple_TopNo alone.
    /// </summary>
    public void IM_NOT_SELECTED(string name)
    {
        if (BoxType.Equals("SNOTOP") && this.name.Equals(name))
        {
            GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/TopBoxBG");

        }
    }
    /// <summary>
    /// A variant of the left click. On an unstaked SNO box it places a first stake and always adds
    /// to chips, without the Play_Plus restart; on a box that is already staked it does nothing. On
    /// a top box it announces and refills the triple boxes without RESET_ALL_BOX or the re-marking
    /// step.
    /// </summary>
    public void ON_Box_Click()
    {
        if (BoxType.Equals("SNO") && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) > 0 && (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= DoubleChanceHendler.Inst.Selected_Bet_Amount))
        {
            Debug.Log("RightClicked>>>>55555>>>>>>");
            if (GetComponent<Image>().sprite.name.Equals("BgYellow1") || (GetComponent<Image>().sprite.name.Equals("BgYellow2")) || (GetComponent<Image>().sprite.name.Equals("WinSelected")))
            {
                Box_Clicked = true;
                GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
                TxtMyBox_Number.color = Color.white;
                // The line break is appended before SET_TRIPPLE_BOX_BETCLICK runs, which is
                // harmless because that method strips it when building the entry.
                TxtMyBox_Number.text = TxtMyBox_Number.text + "\n";
                Txt_MyBet.text = DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString();
                DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) + DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) - DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                SET_TRIPPLE_BOX_BETCLICK();
            }
        }
        else if (BoxType.Equals("SNOTOP"))
        {
            EventSetup.MYSelectedTOPBOX(name);
            SET_TRIPLE_NO(int.Parse(name));
        }
    }
    /// <summary>
    /// Forwards a start number to TripleBoxHendler. Callers pass int.Parse(name), so top-box names
    /// must be numeric; "000" parses to 0.
    /// </summary>
    public void SET_TRIPLE_NO(int startAmount)
    {
        TripleBoxHendler.Inst.Assign_VALUE_TOBOX(startAmount);
    }
    /// <summary>
    /// Takes this box's stake back off TxtPlayChips only. The balance and the lists are left
    /// unchanged, and an empty stake is skipped.
    /// </summary>
    public void Reset_Rendom_PlayDeta()
    {
        if (Txt_MyBet.text != "")
        {
            DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
        }
    }
    /// <summary>
    /// Restores the unstaked look and clears the stake label. Money and lists are not touched, so
    /// the right-click path refunds and removes the entry before calling this.
    /// </summary>
    public void RESET_DATA()
    {
        GetComponent<Image>().sprite = BoxDefoult_BG;
        TxtMyBox_Number.color = Color.black;
        // Strips the line break added when the stake was placed, so the label goes back to the
        // bare number.
        TxtMyBox_Number.text = TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "");
        Box_Clicked = false;
        Txt_MyBet.text = "";
        DoubleChanceHendler.Inst.Play_Plus = true;
    }
    /// <summary>
    /// Announces this box and refills the triple boxes from its number, with no BoxType check. The
    /// name must still parse as an int.
    /// </summary>
    public void SET_TRIPPLE_AND_WINSET()
    {
        EventSetup.MYSelectedTOPBOX(name);
        SET_TRIPLE_NO(int.Parse(name));
    }
    /// <summary>
    /// Shows the winner image when the stripped label equals BoxNumber. The comparison is by text,
    /// so "7" and "07" do not match.
    /// </summary>
    public void IM_WINNER_BOX(string BoxNumber)
    {
        if (TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Equals(BoxNumber))
        {
            GetComponent<Image>().sprite = DoubleChanceHendler.Inst.WinnerBox_IMG;
        }
    }
    /// <summary>
    /// Returns false only while the sprite is one of the three unstaked names. Any other sprite,
    /// such as Selected, gives true.
    /// </summary>
    public bool SelectedORnot()
    {
        bool status = false;
        if (GetComponent<Image>().sprite.name.Equals("BgYellow1") || (GetComponent<Image>().sprite.name.Equals("BgYellow2")) || (GetComponent<Image>().sprite.name.Equals("WinSelected")))
        {
            status = false;
        }
        else
        {
            status = true;
        }
        return status;
    }
    /// <summary>
    /// Doubles the current stake. Amount1 and Amount2 are read from the same label, so SUM is twice
    /// the stake. For example, a stake of 25 becomes 50, the balance drops by 25 and chips rise by
    /// 25. The balance must cover both Selected_Bet_Amount and the current stake, and an empty
    /// stake does nothing.
    /// </summary>
    public void IM_Double()
    {
        int Amount2 = 0;
        if (Txt_MyBet.text.Length > 0)
        {
            Amount2 = int.Parse(Txt_MyBet.text);
        }
        if (Txt_MyBet.text.Length > 0 && (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= DoubleChanceHendler.Inst.Selected_Bet_Amount) && (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= Amount2))
        {
            int Amount1 = int.Parse(Txt_MyBet.text);
            Debug.Log("C1 :" + Amount1);
            Debug.Log("C2 :" + Amount2);
            int SUM = Amount1 + Amount2;
            Debug.Log("SUM :" + SUM);
            Txt_MyBet.text = SUM.ToString();
            // Rewrites the list entry with the doubled stake so the list matches the label.
            CHECK_And_Update_Tripple_List(TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + Txt_MyBet.text.Replace("\n", "").Replace("\r", ""));
            DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) - Amount2).ToString();
            DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) + Amount2).ToString();
        }

    }
    /// <summary>
    /// Re-places My_Last_BetValue on an SNO box when the balance covers it, updating the look, the
    /// stake label, chips and balance. The stake lists are not touched here. The empty check comes
    /// before int.Parse, so an unset value never reaches the parse.
    /// </summary>
    public void REPET_LAST_BET()
    {
        if (BoxType.Equals("SNO") && My_Last_BetValue != string.Empty && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            Box_Clicked = true;
            GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
            TxtMyBox_Number.color = Color.white;
            TxtMyBox_Number.text = TxtMyBox_Number.text + "\n";
            Txt_MyBet.text = My_Last_BetValue;
            DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
            DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) - int.Parse(My_Last_BetValue)).ToString();
        }
    }

}
