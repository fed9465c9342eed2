/*
 * Stops the spinner once the multiplier animation lands. X_Stop_Anim receives the multiplier the
 * animation stopped on. If it equals the manager's X_Value, it jumps the spinner to its "Defoult"
 * state, disables the Animator and writes WinCard and the multiplier through SET_SPIN_RESULT.
 */
using System;
using UnityEngine;

public class Lucky12_Coupen_X_Anim : MonoBehaviour
{
    public static Lucky12_Coupen_X_Anim Inst;
    public GameObject LightAnim;
    void Start()
    {
        Inst = this;
    }
    public void X_Stop_Anim(string MyX)
    {
        // Only the values "0", "4", "3" and "2" can stop the spinner. Any other value, or a
        // mismatch with X_Value, leaves the Animator running.
        if (MyX.Equals("0") && MyX.Equals(Lucky12_Coupen_Manager.Inst.X_Value))
        {
            Lucky12_Coupen_NewSpinner.Inst.SpinAnimator.Play("Defoult");
            // The Animator is disabled after the Play call, so the spinner stays on the default
            // pose until AutomaticStartSpinner enables it again.
            Lucky12_Coupen_NewSpinner.Inst.SpinAnimator.enabled = false;
            Lucky12_Coupen_NewSpinner.Inst.SET_SPIN_RESULT(Lucky12_Coupen_Manager.Inst.WinCard, MyX);
        }
        else if (MyX.Equals("4") && MyX.Equals(Lucky12_Coupen_Manager.Inst.X_Value))
        {
            Lucky12_Coupen_NewSpinner.Inst.SpinAnimator.Play("Defoult");
            Lucky12_Coupen_NewSpinner.Inst.SpinAnimator.enabled = false;
            Lucky12_Coupen_NewSpinner.Inst.SET_SPIN_RESULT(Lucky12_Coupen_Manager.Inst.WinCard, MyX);
        }
        else if (MyX.Equals("3") && MyX.Equals(Lucky12_Coupen_Manager.Inst.X_Value))
        {
            Lucky12_Coupen_NewSpinner.Inst.SpinAnimator.Play("Defoult");
            Lucky12_Coupen_NewSpinner.Inst.SpinAnimator.enabled = false;
            Lucky12_Coupen_NewSpinner.Inst.SET_SPIN_RESULT(Lucky12_Coupen_Manager.Inst.WinCard, MyX);
        }
        else if (MyX.Equals("2") && MyX.Equals(Lucky12_Coupen_Manager.Inst.X_Value))
        {
            Lucky12_Coupen_NewSpinner.Inst.SpinAnimator.Play("Defoult");
            Lucky12_Coupen_NewSpinner.Inst.SpinAnimator.enabled = false;
            Lucky12_Coupen_NewSpinner.Inst.SET_SPIN_RESULT(Lucky12_Coupen_Manager.Inst.WinCard, MyX);
        }

        // Runs in every case, whether or not a branch matched.
        LightAnim.SetActive(true);
    }
}
