/*
 * Spins a wheel RectTransform to a target angle. The start method picks an item from RandItem and
 * sets the target to five full turns plus that item times anglePerItem. It starts the ball, then
 * runs a coroutine that eases the rotation along the first animation curve, with a sound playing
 * from start to finish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EU_Spinner : MonoBehaviour
{
    public static EU_Spinner Inst;
    private int[] RandItem = new int[] { 0, 10, 20 };
    public List<AnimationCurve> animationCurves;
    private bool spinning;
    private float anglePerItem;
    private int randomTime;
    public int itemNumber;
    public RectTransform Spin_Rect;

    void Start()
    {
        Inst = this;
        spinning = false;
        anglePerItem = 9.72973f;
    }
    public void REJOIN_SPIN(int time)
    {
        randomTime = 5;
        itemNumber = RandItem[UnityEngine.Random.Range(0, 3)];
        float maxAngle = 360 * randomTime + (itemNumber * anglePerItem);
    }

    public void AutomaticStartSpinner(int time)
    {
        randomTime = 5;
        itemNumber = RandItem[UnityEngine.Random.Range(0, 3)];
        // For example, item 10 gives 360*5 + 10*9.72973 = 1897.2973 degrees.
        float maxAngle = 360 * randomTime + (itemNumber * anglePerItem);
        EU_Ball.Inst.BALL_START();
        // The 75 is in timer units, not seconds. The timer advances 9 per second up to 65 and 6
        // per second after that, so a spin takes about 7.2 + 1.7, roughly 8.9 seconds.
        StartCoroutine(SpinTheWheel(75, maxAngle));
    }

    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        Roullate_0_SoundManager.Inst.PlaySFX(1);
        spinning = true;

        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;
        // maxAngle becomes the distance to travel from the current angle, so the curve runs from
        // startAngle to the absolute target.
        maxAngle = maxAngle - startAngle;

        // Only curve 0 is ever used, so the list needs at least one entry.
        int animationCurveNumber = 0;
        while (timer < time)
        {

            //to calculate rotation
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(42f, 0f, angle + startAngle);
            if (timer < 65.0f)
            {
                timer += 9f * Time.deltaTime;
            }
            else
            {
                timer += 6f * Time.deltaTime;
            }
            yield return 0;
        }

        // Snaps to the exact target, because the last frame's curve sample usually stops short of
        // 1.
        Spin_Rect.eulerAngles = new Vector3(42f, 0f, maxAngle + startAngle);
        spinning = false;
        Roullate_0_SoundManager.Inst.StopSFX();
    }
}
