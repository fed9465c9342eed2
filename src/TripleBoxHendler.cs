/*
 * Manages a grid of 100 triple-number boxes, labelled upward from a base number. GET_RENDOM_TRIPLE
 * first checks DoubleChanceHendler's click, take and balance state and that the info panel is
 * hidden. It then clears the picked list for the current hundred, resets every box and relabels
 * them from that hundred. Finally it clicks either all boxes or a given count of randomly chosen
 * unselected ones. RESET_ALL_BOX and Double forward one action to every box's NumberBox_Hendler.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class TripleBoxHendler : MonoBehaviour
{
    public static TripleBoxHendler Inst;
    public List<GameObject> _TripleBoxList;
    void Start()
    {
        Inst = this;
        // Labels the boxes 000 to 099 before any hundred has been chosen.
        Assign_VALUE_TOBOX(0);
    }
    public void Assign_VALUE_TOBOX(int val)
    {
        // Exactly 100 entries are expected in _TripleBoxList; any entries beyond 100 would keep
        // their old labels.
        for (int i = 0; i < 100; i++)
        {
            // The "000" format pads to three digits, so base 300 labels the boxes 300 through 399.
            _TripleBoxList[i].transform.GetChild(1).GetComponent<Text>().text = val.ToString("000");
            val++;
        }
    }

    public void GET_RENDOM_TRIPLE(int Randno)
    {
        // Runs only when clicks are allowed and Take is false. The info panel must be scaled to
        // zero, and the balance must be positive and cover the selected bet.
        if (DoubleChanceHendler.Inst.CLICK_ACTION &&
            !DoubleChanceHendler.Inst.Take &&
            Tripple_GameInfoManager.Inst.transform.localScale.x <= 0 &&
            float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) > 0
            && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= DoubleChanceHendler.Inst.Selected_Bet_Amount
            )
        {
            // Clears only the list for the hundred currently shown; any unmatched value clears
            // nothing.
            switch (DoubleChanceHendler.Inst.selected_Tripple_TopNo)
            {
                case "000":
                    DoubleChanceHendler.Inst.Tripple000.Clear();
                    break;

                case "100":
                    DoubleChanceHendler.Inst.Tripple100.Clear();
                    break;
                case "200":
                    DoubleChanceHendler.Inst.Tripple200.Clear();
                    break;
                case "300":
                    DoubleChanceHendler.Inst.Tripple300.Clear();
                    break;
                case "400":
                    DoubleChanceHendler.Inst.Tripple400.Clear();
                    break;
                case "500":
                    DoubleChanceHendler.Inst.Tripple500.Clear();
                    break;
                case "600":
                    DoubleChanceHendler.Inst.Tripple600.Clear();
                    break;
                case "700":
                    DoubleChanceHendler.Inst.Tripple700.Clear();
                    break;
                case "800":
                    DoubleChanceHendler.Inst.Tripple800.Clear();
                    break;
                case "900":
                    DoubleChanceHendler.Inst.Tripple900.Clear();
                    break;
                default:
                    break;
            }

            for (int i = 0; i < _TripleBoxList.Count; i++)
            {
                // Both the random-play data and the regular data are reset before relabelling, so
                // no earlier pick survives into the new hundred.
                _TripleBoxList[i].GetComponent<NumberBox_Hendler>().Reset_Rendom_PlayDeta();
                _TripleBoxList[i].GetComponent<NumberBox_Hendler>().RESET_DATA();
            }

            Assign_VALUE_TOBOX(int.Parse(DoubleChanceHendler.Inst.selected_Tripple_TopNo));

            // A count of 100 selects every box; any other count picks that many distinct boxes at
            // random.
            if (Randno.Equals(100))
            {
                for (int i = 0; i < _TripleBoxList.Count; i++)
                {
                    _TripleBoxList[i].GetComponent<NumberBox_Hendler>().ON_Box_Click();
                }
            }
            else
            {
                for (int i = 0; i < Randno; i++)
                {
                    // Random.Range with int bounds excludes the upper bound, so indexes run from 0
                    // to 99.
                    int randomIndex = UnityEngine.Random.Range(0, 100);
                    Debug.Log("NO ::" + randomIndex);
                    // Redraws until an unselected box turns up, which relies on ON_Box_Click
                    // making SelectedORnot true. Randno must stay below 100 so that a free box
                    // exists on each round.
                    while (_TripleBoxList[randomIndex].GetComponent<NumberBox_Hendler>().SelectedORnot())
                    {
                        randomIndex = UnityEngine.Random.Range(0, 100);
                    }
                    _TripleBoxList[randomIndex].GetComponent<NumberBox_Hendler>().ON_Box_Click();
                }

            }
        }
    }



    public void RESET_ALL_BOX()
    {
        for (int i = 0; i < _TripleBoxList.Count; i++)
        {
            _TripleBoxList[i].GetComponent<NumberBox_Hendler>().RESET_DATA();
        }
    }
    public void Double()
    {
        for (int i = 0; i < _TripleBoxList.Count; i++)
        {
            _TripleBoxList[i].GetComponent<NumberBox_Hendler>().IM_Double();
        }
    }
}
