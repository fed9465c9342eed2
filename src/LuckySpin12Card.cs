/*
 * Turns a wheel so that it stops on a slot showing a given result. SPIN_PRESS stores the winning
 * card name and type. AutomaticStartSpinner then picks a slot index for that result, using the
 * name (K, Q, J) when SPIN_TYPE is "digit" and the type (F, L, B, C) when it is "icon". The target
 * angle is a number of whole turns plus the index times 30 degrees, and a coroutine eases the
 * wheel there along the first animation curve. Only an "icon" wheel, when it stops, stops the
 * sound, hides XANIM and asks Lucky12_Manager to show the result.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LuckySpin12Card : MonoBehaviour
{
    public static LuckySpin12Card Inst;

    public List<AnimationCurve> animationCurves;
    public RectTransform Spin_Rect;

    private bool spinning;
    /// <summary>
    /// 30 degrees per slot gives 12 slots per full turn.
    /// </summary>
    private float anglePerItem;
    private int randomTime;
    private int itemNumber;
    private int SpinIndex;

    public List<int> K_Digit;
    public List<int> Q_Digit;
    public List<int> J_Digit;

    public List<int> F_icon;
    public List<int> L_icon;
    public List<int> B_icon;
    public List<int> S_icon;

    public string SPIN_TYPE;

    private string MyCardWinName;
    private string MyCardWinType;

    private void Start()
    {
        Inst = this;
        spinning = false;
        anglePerItem = 30f;
    }


    /// <summary>
    /// The timer argument is used both as the count of full turns and as a multiplier on the spin
    /// duration.
    /// </summary>
    public void SPIN_PRESS(string winCardName, string WinCardType, int timer)
    {
        MyCardWinName = winCardName;
        MyCardWinType = WinCardType;
        AutomaticStartSpinner(timer);
    }
    private int GetIndex()
    {
        int index = 0;
        //-----------------Digit-----------------
        if (SPIN_TYPE.Equals("digit"))
        {
            // If SPIN_TYPE is neither "digit" nor "icon", the index stays 0.
            index = Get_Actual_SpinValue(SPIN_TYPE, MyCardWinName);
        }

        //-------------------Icon----------------
        if (SPIN_TYPE.Equals("icon"))
        {
            index = Get_Actual_SpinValue(SPIN_TYPE, MyCardWinType);
        }
        return index;
    }

    private float GetMAXANGLE()
    {
        float Angle = 0f;
        //-----------------Digit-----------------
        if (SPIN_TYPE.Equals("digit"))
        {
            // For example, a timer of 3 and an index of 4 give 1080 + 120 = 1200 degrees. The
            // "icon" branch gives -1080 + 120 = -960, so it turns the other way.
            Angle = (360 * (randomTime)+ (itemNumber * anglePerItem));
        }

        //-------------------Icon----------------
        if (SPIN_TYPE.Equals("icon"))
        {
            Angle = (360 * -(randomTime) + (itemNumber * anglePerItem));
        }
        return Angle;
    }

    private float GetTime()
    {
        float time = 0f;
        //-----------------Digit-----------------
        if (SPIN_TYPE.Equals("digit"))
        {
            // This is a base duration in loop timer units, multiplied by the timer, so a digit
            // spin with a timer of 3 runs to 45.
            time = 15;
        }

        //-------------------Icon----------------
        if (SPIN_TYPE.Equals("icon"))
        {
            time = 20;
        }
        return time;
    }

    public void AutomaticStartSpinner(int time)
    {

        randomTime = time;
        itemNumber = GetIndex();
        float maxAngle = GetMAXANGLE();
        StartCoroutine(SpinTheWheel(GetTime() * randomTime, maxAngle));
    }

    private IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        spinning = true;

        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;
        // The target is made relative to the current angle, so a curve value of 1 lands exactly on
        // the absolute target.
        maxAngle = maxAngle - startAngle;

        // Only the first curve in the list is ever used.
        int animationCurveNumber = 0;

        while (timer < time)
        {
            //to calculate rotation
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, angle + startAngle);
            // The timer grows by maximumDeltaTime / 1.5 * 60 per real second. With
            // maximumDeltaTime at 1/3 that is about 13.3, so a duration of 45 lasts about 3.4
            // seconds.
            timer += Time.maximumDeltaTime / 1.5f * 60f * Time.deltaTime;
            yield return 0;
        }

        // The wheel snaps to the exact final angle, because the last loop frame can stop short of
        // the curve's end.
        Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, maxAngle + startAngle);
        spinning = false;
        if (SPIN_TYPE.Equals("icon"))
        {
            Lucky12_SoundManager.Inst.StopSFX();
            Lucky12_Manager.Inst.XANIM.SetActive(false);
            SHOW_VAL();
        }
    }

    public void SHOW_VAL()
    {
        Lucky12_Manager.Inst.SHOW_SPINED_VALUE();
    }

    /// <summary>
    /// A random entry from the list for the result is used, so one result can land on any of
    /// several slots. An unmatched name returns 0, "C" reads S_icon, and an empty list throws.
    /// </summary>
    private int Get_Actual_SpinValue(string spintype, string digitORicon)
    {
        int index = 0;

        //-----------------Digit-----------------
        if (spintype.Equals("digit"))
        {
            if (digitORicon.Equals("K"))
            {
                index = K_Digit[Random.Range(0, K_Digit.Count)];
            }

            else if (digitORicon.Equals("Q"))
            {
                index = Q_Digit[Random.Range(0, Q_Digit.Count)];
            }
            else if (digitORicon.Equals("J"))
            {
                index = J_Digit[Random.Range(0, J_Digit.Count)];
            }
        }

        //-------------------Icon----------------
        if (spintype.Equals("icon"))
        {
            if (digitORicon.Equals("F"))
            {
                index = F_icon[Random.Range(0, F_icon.Count)];
            }

            else if (digitORicon.Equals("L"))
            {
                index = L_icon[Random.Range(0, L_icon.Count)];
            }

            else if (digitORicon.Equals("B"))
            {
                index = B_icon[Random.Range(0, B_icon.Count)];
            }

            else if (digitORicon.Equals("C"))
            {
                index = S_icon[Random.Range(0, S_icon.Count)];
            }
        }

        return index;
    }



}
