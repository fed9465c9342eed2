/*
 * Shows the winning number after a spin. Result_Anim_Start stores the result and runs the spin
 * animation, and 8.5 seconds later ShowWin stops the animation and shows the number with its
 * sprite and color.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Roullate_Mini_ResultSpinner : MonoBehaviour
{
    public static Roullate_Mini_ResultSpinner Inst;
    public Text TxtSpin_Result;
    public Image ResultIMG;

    public Animator WinSpinAnimator;

    public List<Sprite> ResultSpinList;

    private string result_new;
    void Start()
    {
        Inst = this;
    }
    public void ResultBallSwap(string results)
    {
        TxtSpin_Result.text = results;
        // results must be an integer string that is a valid index into ResultSpinList; otherwise
        // Parse or the list index throws.
        ResultIMG.sprite = ResultSpinList[int.Parse(results)];
        if (results == "0")
        {
            TxtSpin_Result.color = Color.green;
        }
        else
        {
            // Zero is green, numbers in RedNumberList are red and those in BlackNumberList are
            // yellow; a number in neither list keeps the color from the previous result.
            for (int i = 0; i < Roullate_Mini_10CardHiistory.Inst.RedNumberList.Count; i++)
            {
                if (results.Equals(Roullate_Mini_10CardHiistory.Inst.RedNumberList[i]))
                {
                    TxtSpin_Result.color = Color.red;
                }
            }
            for (int i = 0; i < Roullate_Mini_10CardHiistory.Inst.BlackNumberList.Count; i++)
            {
                if (results.Equals(Roullate_Mini_10CardHiistory.Inst.BlackNumberList[i]))
                {
                    TxtSpin_Result.color = Color.yellow;
                }
            }

        }
    }

    public void Result_Anim_Start(string results)
    {
        result_new = results;
        WinSpinAnimator.enabled = true;

        Invoke("ShowWin", 8.5f);
    }
    void ShowWin()
    {
        WinSpinAnimator.enabled = false;
        ResultBallSwap(result_new);
    }
    public void Hide_WinSpinner()
    {
        GS.Inst.iTween_Close(TxtSpin_Result.transform.parent.gameObject, 0.2f);
    }
}
