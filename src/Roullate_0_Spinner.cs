/*
 * Spins a tilted RectTransform wheel to a randomly chosen stop and starts the ball.
 * AutomaticStartSpinner picks itemNumber from RandItem and converts it into a target angle of five
 * full turns plus that many item steps. It then starts Roullate_0_Ball and runs SpinTheWheel,
 * which eases the z rotation along the first animation curve and snaps to the target at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Roullate_0_Spinner : MonoBehaviour
{
    public static Roullate_0_Spinner Inst;

    public List<AnimationCurve> animationCurves;

    public RectTransform Spin_Rect;
    private bool spinning;
    private float anglePerItem;
    int[] RandItem = new int[] { 0, 10, 20, 35 };
    private int randomTime;
    public int itemNumber;

    [SerializeField] Animator Hendle_Anim;

    void Start()
    {
        Inst = this;
        spinning = false;
        // Splits a full turn into 37 equal steps of about 9.73 degrees.
        anglePerItem = 360.0f / 37.0f;
    }

    public void REJOIN_SPIN(int time)
    {      
        randomTime = 5;
        itemNumber = RandItem[Random.Range(0, RandItem.Length)];

        float maxAngle = 360 * (float)randomTime + itemNumber * anglePerItem;       

    }

    public void AutomaticStartSpinner(int time)
    {
        randomTime = 5;
        itemNumber = RandItem[Random.Range(0, RandItem.Length)];

        // Example: itemNumber 10 gives 360 × 5 + 10 × 9.73, about 1897.3 degrees.
        float maxAngle = 360 * (float)randomTime + itemNumber * anglePerItem;

        Roullate_0_Ball.Inst.BALL_START();
        StartCoroutine(SpinTheWheel(75, maxAngle));

    }



    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        Roullate_0_SoundManager.Inst.PlaySFX(1);

        Hendle_Anim.enabled = true;
        spinning = true;

        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;
        // Made relative to the current angle, so the wheel ends at the absolute target instead of
        // adding the target on top of where it already is.
        maxAngle = maxAngle - startAngle;

        // Only the first curve is used, so animationCurves must hold at least one entry.
        int animationCurveNumber = 0;

        while (timer < time)
        {
            //to calculate rotation
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(58, 0, angle + startAngle);
            

            // The timer advances 9 units per second up to 65 and 6 units per second after that, so
            // a 75-unit spin lasts about 7.2 + 1.7 = 8.9 seconds.
            if (timer < 65)
            {
                timer = timer + 9f * Time.deltaTime;            
            }                
            else
            {
                timer = timer + 6f * Time.deltaTime;         
            }

            yield return 0;
        }

        Spin_Rect.eulerAngles = new Vector3(58, 0, maxAngle + startAngle);
        spinning = false;
        Hendle_Anim.enabled = false;

        Roullate_0_SoundManager.Inst.StopSFX();
    }
}
