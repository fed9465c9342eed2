/*
 * Spins the result wheel to the winning slot. AutomaticStartSpinner turns the result digit into a
 * wheel slot and sets a target of whole turns plus that slot's angle. It then runs SpinTheWheel,
 * which eases the rotation along the first animation curve and snaps to the exact target. At the
 * end it stops the effects and asks Spintowin_Manager_Coupen to show its Win_Number.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TMPro;


public class Spintowin_Spinner_Coupen : MonoBehaviour
{   
    public static Spintowin_Spinner_Coupen Inst;
    public List<AnimationCurve> animationCurves; // Array of AnimationCurves
    
    public RectTransform Spin_Rect;
    private bool spinning;
    private float anglePerItem;
    private int randomTime, itemNumber,SpinIndex;

	void Start ()
    {
        Inst = this;
        spinning = false;
		// The wheel has ten slots, so each spans 36 degrees.
		anglePerItem = (360.0f / 10);
	}

	public void AutomaticStartSpinner(int time, int number)
	{
		randomTime = time;
		itemNumber = Get_Actual_SpinValue(number);
		
		// For example, time 3 and number 0 give slot 6, so the target is 3*360 + 6*36 = 1296
		// degrees over a duration of 45.
		float maxAngle = (360 * randomTime) + (itemNumber * anglePerItem);
		StartCoroutine(SpinTheWheel(15.0f * randomTime, maxAngle));
	}

    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        spinning = true;
        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;
        // The target is made relative to the current angle, so the wheel ends at absolute angle
        // maxAngle whatever angle it started from.
        maxAngle = maxAngle - startAngle;

        int animationCurveNumber = 0; // Choose which AnimationCurve to use

        while (timer < time)
        {
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, angle + startAngle);
            timer += Time.maximumDeltaTime / 1.5f * 60f * Time.deltaTime;
            yield return 0;
        }
        Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, maxAngle + startAngle);
        spinning = false;
		SpinToWin_SounManager_Coupen.Inst.StopSFX();
        // Shows the manager's Win_Number, not the number that was passed to AutomaticStartSpinner.
        SHOW_VAL();
    }

    void SHOW_VAL()
    {
        Spintowin_Manager_Coupen.Inst.SHOW_SPINED_VALUE(Spintowin_Manager_Coupen.Inst.Win_Number);
    }

    /// <summary>
    /// Any digit outside 0 to 9 falls through to slot 0.
    /// </summary>
    int Get_Actual_SpinValue(int no)
    {
        int value = 0;
        switch(no){
            case 0:
                value=6;
                break;
            case 1:
                value=3;
                break;
            case 2:
                value=5;
                break;
            case 3:
                value=7;
                break;
            case 4:
                value=9;
                break;
            case 5:
                value=2;
                break;
            case 6:
                value=4;
                break;
            case 7:
                value=1;
                break;                
            case 8:
                value=8;
                break;
            case 9:
                value=0;
                break;
        }

        return value;
    }

}
