/*
 * Stops the spinner when the given multiplier is "0", "2", "3" or "4" and equals the manager's
 * X_Value. It then disables the spinner's Animator and shows the manager's winning number with
 * that multiplier; LightAnim is switched on in every case.
 */
using UnityEngine;

public class SpinToWin_X_Animation_Coupen : MonoBehaviour
{
	#region SINGLTON
	public static SpinToWin_X_Animation_Coupen Inst;
	#endregion

	public GameObject LightAnim;
	void Start()
	{
		Inst = this;
	}

	public void X_Stop_Anim(string MyX)
	{
		// Any other value, or one that differs from X_Value, leaves the animator running and the
		// result unchanged.
		if (MyX.Equals("0") && MyX.Equals(Spintowin_Manager_Coupen.Inst.X_Value))
		{

			SpinToWIn_NewSpinner_Coupen.Inst.SpinAnimator.enabled = false;
			SpinToWIn_NewSpinner_Coupen.Inst.SET_SPIN_RESULT(Spintowin_Manager_Coupen.Inst.Win_Number, MyX);
		}
		else if (MyX.Equals("4") && MyX.Equals(Spintowin_Manager_Coupen.Inst.X_Value))
		{

			SpinToWIn_NewSpinner_Coupen.Inst.SpinAnimator.enabled = false;
			SpinToWIn_NewSpinner_Coupen.Inst.SET_SPIN_RESULT(Spintowin_Manager_Coupen.Inst.Win_Number, MyX);
		}
		else if (MyX.Equals("3") && MyX.Equals(Spintowin_Manager_Coupen.Inst.X_Value))
		{

			SpinToWIn_NewSpinner_Coupen.Inst.SpinAnimator.enabled = false;
			SpinToWIn_NewSpinner_Coupen.Inst.SET_SPIN_RESULT(Spintowin_Manager_Coupen.Inst.Win_Number, MyX);
		}
		else if (MyX.Equals("2") && MyX.Equals(Spintowin_Manager_Coupen.Inst.X_Value))
		{

			SpinToWIn_NewSpinner_Coupen.Inst.SpinAnimator.enabled = false;
			SpinToWIn_NewSpinner_Coupen.Inst.SET_SPIN_RESULT(Spintowin_Manager_Coupen.Inst.Win_Number, MyX);
		}
		LightAnim.SetActive(true);
	}

}
