/*
 * Turns a wheel so that it stops on the slot for a result number. AutomaticStartSpinner maps the
 * number to a slot through a fixed table and sets the target angle to whole turns plus that slot's
 * offset. It then starts a coroutine that eases the z rotation along the first animation curve,
 * snaps to the exact target, stops the sound effect, and asks Spintowin_Manager to show its own
 * Win_Number rather than the number passed in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Spintowin_Spinner : MonoBehaviour
{
    public static Spintowin_Spinner Inst;
    public List<AnimationCurve> animationCurves;
    public RectTransform Spin_Rect;
    bool spinning;
    float anglePerItem;
    private int randomTime;
    private int itemNumber;
    int SpinIndex;
    void Start()
    {
        Inst = this;

        spinning = false;
        // Integer division gives exactly 36 degrees for each of ten slots.
        anglePerItem = 360 / 10;
    }

    public void AutomaticStartSpinner(int time, int number)
    {
        randomTime = time;
        itemNumber = Get_Actual_SpinValue(number);
        // Example: time 3 and number 0 map to slot 6, so the target is 3×360 + 6×36 = 1296
        // degrees, and the coroutine runs for 45 timer units.
        float maxAngle = 360 * randomTime + (itemNumber * anglePerItem);
        StartCoroutine(SpinTheWheel( 15 * randomTime, maxAngle));
    }

    /// <summary>
    /// Coroutine responsible for spinning the wheel until a certain time.
    /// </summary>
    /// <param name="time">The spin's length, run at 60 steps of maximumDeltaTime / 1.5 a second.</param>
    /// <param name="maxAngle">The final angle value of the wheel completing its spinning.</param>
    /// <returns></returns>
    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        spinning = true;

        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;

        // Subtracting the current angle makes the curve drive only the remaining travel. Starting
        // at 90 degrees, the wheel turns 1206 degrees and still lands on 1296, which is 216 modulo
        // 360.
        maxAngle = maxAngle - startAngle;

        int animationCurveNumber = 0;
        while (timer < time)
        {
            //to calculate rotation
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);

            Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, angle + startAngle);
            // The timer grows with real time scaled by Time.maximumDeltaTime, so the length of the
            // spin in seconds follows that project setting.
            timer += Time.maximumDeltaTime / 1.5f * 60f * Time.deltaTime;
            yield return 0;
        }

        // The loop exits before the curve reaches 1, so the final angle is set explicitly to land
        // exactly on the slot.
        Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, maxAngle + startAngle);
        spinning = false;
        Lucky12_SoundManager.Inst.StopSFX();
        SHOW_VAL();
    }

    void SHOW_VAL()
    {
        Spintowin_Manager.Inst.SHOW_SPINED_VALUE(Spintowin_Manager.Inst.Win_Number);
    }

    /// <summary>
    /// The table gives how many 36-degree slots to add; for example, 4 gives 9 slots, or 324
    /// degrees. Any number outside 0 to 9 gives slot 0.
    /// </summary>
    int Get_Actual_SpinValue(int no)
    {
        int result = 0;
        switch (no)
        {
            case 0:
                result = 6;
                break;
            case 1:
                result = 3;
                break;
            case 2:
                result = 5;
                break;
            case 3:
                result = 7;
                break;
            case 4:
                result = 9;
                break;
            case 5:
                result = 2;
                break;
            case 6:
                result = 4;
                break;
            case 7:
                result = 1;
                break;
            case 8:
                result = 8;
                break;
            case 9:
                result = 0;
                break;         
        }
        return result;
    }
}
