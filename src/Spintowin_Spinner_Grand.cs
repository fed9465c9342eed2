/*
 * Spins the wheel to a result. AutomaticStartSpinner maps the result digit to a wheel slot and a
 * target angle. The SpinTheWheel coroutine then eases Spin_Rect's z rotation toward that angle
 * along the first animation curve, snaps to it, stops the sound and asks the manager to show its
 * Win_Number.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Spintowin_Spinner_Grand : MonoBehaviour
{
    public static Spintowin_Spinner_Grand Inst;
    public List<AnimationCurve> animationCurves;
    public RectTransform Spin_Rect;

    private bool spinning;
    private float anglePerItem;
    private int randomTime;
    private int itemNumber;
    private int SpinIndex;
    void Start()
    {
        Inst = this;
        spinning = false;
        // Integer division gives 36 degrees per slot, ten slots to a full turn.
        anglePerItem = 360 / 10;
    }
    public void AutomaticStartSpinner(int time, int number)
    {
        randomTime = time;
        itemNumber = Get_Actual_SpinValue(number);
        // Whole turns plus the slot offset: time 3 and result 2 give slot 5, so the target is 3 *
        // 360 + 5 * 36 = 1260 degrees.
        float maxAngle = (360 * randomTime) + (itemNumber * anglePerItem);
        StartCoroutine(SpinTheWheel(15 * randomTime, maxAngle));
    }
    private IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        spinning = true;
        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;
        // Turned into the amount still to rotate, so the wheel ends at the absolute target
        // whatever angle the last spin left it at.
        maxAngle = maxAngle - startAngle;
        int animationCurveNumber = 0;
        while (timer < time)
        {
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, angle + startAngle);
            // The timer grows by a fixed step each frame instead of real elapsed time, so the 15 *
            // time duration is counted in frames, not seconds.
            timer += Time.maximumDeltaTime / 1.5f * 60f * Time.deltaTime;
            yield return 0;
        }
        // The loop exits just before progress reaches 1, so this sets the exact target.
        Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, maxAngle + startAngle);
        spinning = false;
        Lucky12_SoundManager.Inst.StopSFX();
        SHOW_VAL();
    }
    public void SHOW_VAL()
    {
        Spintowin_Manager_Grand.Inst.XANIM.SetActive(false);
        Spintowin_Manager_Grand.Inst.SHOW_SPINED_VALUE(Spintowin_Manager_Grand.Inst.Win_Number);
    }
    // my actual spin value..!!
    private int Get_Actual_SpinValue(int no)
    {
        // Result digit to slot index: digit 2 sits in slot 5 and digit 9 in slot 0, and a number
        // outside 0–9 leaves val at 0.
        int val = 0;
        switch (no)
        {
            case 0:
                val = 6;
                break;
            case 1:
                val = 3;
                break;
            case 2:
                val = 5;
                break;
            case 3:
                val = 7;
                break;
            case 4:
                val = 9;
                break;

            case 5:
                val = 2;
                break;
            case 6:
                val = 4;
                break;
            case 7:
                val = 1;
                break;
            case 8:
                val = 8;
                break;
            case 9:
                val = 0;
                break;
        }
        return val;
    }
}
