/*
 * Spins the wheel rectangle with a coroutine that eases its Z rotation along an animation curve.
 * AutomaticStartSpinner picks a stop slot from a fixed set and starts the ball. It then builds the
 * total angle and runs SpinTheWheel, which plays the spin sound and rotates frame by frame. When
 * the timer runs out, it snaps to the exact end angle and stops all effect sounds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Roullate00_Spinner : MonoBehaviour
{
    public static Roullate00_Spinner Inst;
    public List<AnimationCurve> animationCurves;
    public Animator DimondAnim;
    public RectTransform Spin_Rect;

    private bool spinning;
    private float anglePerItem;
    private int randomTime;
    public int itemNumber;


    int[] RandItem = new int[] { 0, 10, 25, 30, 35 };

    void Start()
    {
        Inst = this;

        spinning = false;
        // Splits the wheel into 38 equal slots of about 9.47 degrees.
        anglePerItem = 360 / 38f;
    }
    public void REJOIN_SPIN(int time)
    {
        randomTime = 5;
        itemNumber = UnityEngine.Random.Range(0, 37);

    }

    public void AutomaticStartSpinner(int time)
    {
        randomTime = 5;
        itemNumber = RandItem[UnityEngine.Random.Range(0, 5)];
        Debug.Log("RANDOM NUMBER :" + itemNumber);
        // Five full turns plus the slot offset. For example, itemNumber 10 gives 1800 + 10 ×
        // 360/38 ≈ 1894.7 degrees.
        float maxAngle = 360 * randomTime + (itemNumber * anglePerItem);
        //===== BALL START_CALL
        Roullate00_ball.Inst.BALL_START();
        StartCoroutine(SpinTheWheel(75, maxAngle));
    }
    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        Roullate00_SoundManager.Inst.PlaySFX(1);
        DimondAnim.enabled = true;
        spinning = true;

        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;
        // Rotation is measured from the current angle, and startAngle is added back each frame, so
        // the wheel ends at the absolute maxAngle.
        maxAngle = maxAngle - startAngle;

        int animationCurveNumber = 0;
        while (timer < time)
        {
            //to calculate rotation
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(58f, 0f, angle + startAngle);
            // The timer advances 9 units per second up to 65, then 6. A time of 75 therefore takes
            // about 65/9 + 10/6 ≈ 8.9 seconds.
            if (timer < 65)
            {
                timer += 9f * Time.deltaTime;
            }
            else
            {
                timer += 6f * Time.deltaTime;
            }





            yield return 0;
        }

        // The final frame's curve value can fall short of 1, so this snap lands the wheel exactly
        // on the end angle.
        Spin_Rect.eulerAngles = new Vector3(58f, 0f, maxAngle + startAngle);
        spinning = false;
        DimondAnim.enabled = false;
        Roullate00_SoundManager.Inst.StopSFX();

    }

}
