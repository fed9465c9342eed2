using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DoubleBoxHendler : MonoBehaviour
{
    public static DoubleBoxHendler Inst;

    public List<GameObject> _DoubleBoxList;

    void Start()
    {
        // Inst is set in Start, so other scripts reading it earlier in the same frame's startup
        // still see null.
        Inst = this;

        // Labels the boxes 00 to 99 once at startup.
        Assign_VALUE_TOBOX(0);
    }


    /// <summary>
    /// Writes two-digit labels into the Text on child index 1 of the first 100 boxes, counting up
    /// from val; for example, val 0 gives 00 to 99. The list must hold at least 100 entries.
    /// </summary>
    public void Assign_VALUE_TOBOX(int val)
    {
        for (int i = 0; i < 100; i++)
        {
            _DoubleBoxList[i].transform.GetChild(1).GetComponent<Text>().text = val.ToString("00");
            val++;
        }
    }

    public void GET_RENDOM_DOUBLE(int Randno)
    {
        // Only runs when CLICK_ACTION is set, Take is false and the info panel's x scale is zero
        // or less.
        if (DoubleChanceHendler.Inst.CLICK_ACTION && !DoubleChanceHendler.Inst.Take && Tripple_GameInfoManager.Inst.transform.localScale.x <= 0)
        {
            // The balance is parsed from the label text, so it must be positive and cover the
            // selected bet.
            if (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) > 0 && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= DoubleChanceHendler.Inst.Selected_Bet_Amount)
            {
                DoubleChanceHendler.Inst.Double00To99.Clear();
                for (int ij = 0; ij < _DoubleBoxList.Count; ij++)
                {
                    _DoubleBoxList[ij].GetComponent<NumberBox_Hendler>().Reset_Rendom_PlayDeta();
                    _DoubleBoxList[ij].GetComponent<NumberBox_Hendler>().RESET_DATA();
                }
                // Each pick redraws a random index from 0 to 99 until SelectedORnot returns false
                // for that box.
                for (int ik = 0; ik < Randno; ik++)
                {
                    int ran = Random.Range(0, 100);
                    while (_DoubleBoxList[ran].GetComponent<NumberBox_Hendler>().SelectedORnot() == true)
                    {
                        ran = Random.Range(0, 100);
                    }
                    _DoubleBoxList[ran].GetComponent<NumberBox_Hendler>().ON_Box_Click();
                }
            }
        }
    }

    public void RESET_ALL_BOX()
    {
        for (int ik = 0; ik < _DoubleBoxList.Count; ik++)
        {
            _DoubleBoxList[ik].GetComponent<NumberBox_Hendler>().RESET_DATA();
        }
    }

    public void Double()
    {
        for (int ik = 0; ik < _DoubleBoxList.Count; ik++)
        {
            _DoubleBoxList[ik].GetComponent<NumberBox_Hendler>().IM_Double();
        }
    }
}
