/*
 * Drives the result display of the card spinner. AutomaticStartSpinner plays a named Animator
 * state, and SET_SPIN_RESULT later writes the winning card, its multiplier and its fruit sprite.
 * The static box is a second, non-animated display: StartUp_Spinner_Set loads its three sprites by
 * name from Resources, and Static_Spin_Box_OFF hides it. Other scripts reach the component through
 * Inst.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Lucky12_Coupen_NewSpinner : MonoBehaviour
{
    public static Lucky12_Coupen_NewSpinner Inst;

    [SerializeField] Text Txt_Result;
    [SerializeField] Text Txt_Result_X;
    [SerializeField] Image Result_Icon;

    public Animator SpinAnimator;

    // SttaicSpinner

    [SerializeField] GameObject ST_icon;
    [SerializeField] GameObject ST_number;
    [SerializeField] GameObject ST_X;
    [SerializeField] Image ST_icon_IMG;
    [SerializeField] Image ST_number_IMG;
    [SerializeField] Image ST_X_IMG;

    void Start()
    {
        Inst = this;
    }

    /// <summary>
    /// Re-enables the Animator, since a stopped spin leaves it disabled, then restarts the state
    /// named No from its first frame on layer 0.
    /// </summary>
    public void AutomaticStartSpinner(string No)
    {
        SpinAnimator.enabled = true;
        SpinAnimator.Play(No, 0, 0f);
    }

    public void SET_SPIN_RESULT(string Last_Spin_NO, string X)
    {
        Txt_Result.text = Last_Spin_NO;
        // A multiplier of "0" is shown as "N"; any other value gets an "X" suffix, so "3" becomes
        // "3X".
        if (X.Equals("0"))
        {
            Txt_Result_X.text = "N";
        }
        else
        {
            Txt_Result_X.text = X + "X";
        }


        // Card numbers are 1-based, so "12" selects Fruit_Sprite[11]; a non-numeric value makes
        // int.Parse throw.
        Result_Icon.sprite = Lucky12_Coupen_CardHistoryManager.Inst.Fruit_Sprite[int.Parse(Last_Spin_NO) - 1];
    }

    public void StartUp_Spinner_Set(string Spin_NO, string x)
    {
        ST_icon_IMG.sprite = Resources.Load<Sprite>("LuckyCoupan/12Card_Spin_Box/icon/" + Spin_NO);
        ST_number_IMG.sprite = Resources.Load<Sprite>("LuckyCoupan/12Card_Spin_Box/number/" + Spin_NO);
        ST_X_IMG.sprite = Resources.Load<Sprite>("LuckyCoupan/12Card_Spin_Box/x/" + x);
    }

    public void Static_Spin_Box_OFF()
    {
        ST_icon.SetActive(false);
        ST_number.SetActive(false);
        ST_X.SetActive(false);
    }

}
