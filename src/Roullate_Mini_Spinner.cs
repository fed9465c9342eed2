/*
 * Rotates the roulette wheel to one of four preset segments. AutomaticStartSpinner picks the
 * target, starts the ball and runs SpinTheWheel, which eases the wheel's z angle along
 * animationCurves[0] and ends exactly on the target angle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Roullate_Mini_Spinner : MonoBehaviour
{
    public static Roullate_Mini_Spinner Inst;

    int[] RandItem = {0,10,20,35};
    public List<AnimationCurve> animationCurves;
    public RectTransform Spin_Rect;
    bool spinning;
    float anglePerItem;
    int randomTime;
    public int itemNumber;
    void Start()
    {
        Inst = this;
        spinning = false;
        anglePerItem = 9.72973f;//360 / segments;
    }

    public void REJOIN_SPIN(int time)
    {
        randomTime = 5;
        itemNumber = RandItem[Random.Range(0, RandItem.Length)];
    }



    //When you choose Automatic
    public void AutomaticStartSpinner(int time)
    {
        randomTime = 5;
        itemNumber = RandItem[Random.Range(0, RandItem.Length)];
        // Five full turns plus the chosen segment: itemNumber 20 gives 1800 + 20 × 9.72973 ≈
        // 1994.6 degrees.
        float maxAngle = 360 * randomTime + (itemNumber * anglePerItem);
        Roullate_Mini_Ball.Inst.BALL_START();
        StartCoroutine(SpinTheWheel(75, maxAngle));
    }
    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        Roullate_Mini_SoundManager.Inst.PlaySFX(1);
        Roullate_Mini_ResultSpinner.Inst.Result_Anim_Start(Roullate_Mini_Manager.Inst.Win_wheel_Number);
        spinning = true;

        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;
        // The start angle is subtracted so that the final angle, start plus maxAngle, lands on the
        // same absolute target wherever the wheel began.
        maxAngle -= startAngle;
        int animationCurveNumber = 0;
        while (timer < time)
        {
            //to calculate rotation
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(58, 0, angle + startAngle);
            // timer advances 9 units per second up to 65 and 6 units per second after that, so a
            // 75-unit spin takes about 7.2 + 1.7 ≈ 8.9 seconds.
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

        Spin_Rect.eulerAngles = new Vector3(58, 0, maxAngle + startAngle);
        spinning = false;
        Roullate_Mini_SoundManager.Inst.StopSFX();
    }
}
