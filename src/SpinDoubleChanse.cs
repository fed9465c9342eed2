/*
 * Spins a wheel to a chosen number and then reveals the result. SPIN_PRESS records a slot
 * position, and AutomaticStartSpinner maps it through the SPIN_COLOR table to a number. That
 * number is turned into a final angle and duration, and the SpinTheWheel coroutine is started.
 * When the coroutine ends it writes the matching part of DoubleChanceHendler.Inst.WinCard onto a
 * Blue_Win_List entry, and for "Red" it may also schedule SHOW_VAL. SPIN_COLOR must be "Deep",
 * "Red" or "Green"; any other value gives number 0, angle 0 and time 0, and nothing is revealed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpinDoubleChanse : MonoBehaviour
{
    public static SpinDoubleChanse Inst;
    public List<AnimationCurve> animationCurves;
    public RectTransform Spin_Rect;
    private bool spinning;
    private float anglePerItem;
    private int randomTime;
    private int itemNumber;
    int SpinIndex;
    public List<Text> SpinValueList;
    public string SPIN_COLOR;
    int directionChoice;
    void Start()
    {
        Inst = this;
        spinning = false;
        // Ten slots at 36 degrees each make one full turn.
        anglePerItem = 36; //360/(Size of Coin's Value List)  
    }
    public void SPIN_PRESS(int Index)
    {
        // The slot position runs from 0 to 9; Get_Actual_SpinValue later translates it into the
        // number printed at that slot.
        directionChoice = Index;
        AutomaticStartSpinner();
    }

    int GetIndex()
    {
        int index = 0;
        if (SPIN_COLOR.Equals("Deep"))
        {
            index = Get_Actual_SpinValue("Deep", directionChoice);
        }
        if (SPIN_COLOR.Equals("Red"))
        {
            index = Get_Actual_SpinValue("Red", directionChoice);
        }
        if (SPIN_COLOR.Equals("Green"))
        {
            index = Get_Actual_SpinValue("Green", directionChoice);
        }

        return index;

    }
    float GetMAXANGLE()
    {
        float maxAngle = 0;
        if (SPIN_COLOR.Equals("Deep"))
        {
            // For example, randomTime 2 and number 7 give 360*2 + 7*36 = 972 degrees.
            maxAngle = 360 * randomTime + (itemNumber * anglePerItem);
        }
        if (SPIN_COLOR.Equals("Red"))
        {
            // Red uses negative full turns: randomTime 2 and number 3 give -720 + 108 = -612, so
            // it winds the opposite way from Deep and Green.
            maxAngle = 360 * -randomTime + (itemNumber * anglePerItem);
        }
        if (SPIN_COLOR.Equals("Green"))
        {
            maxAngle = 360 * randomTime + (itemNumber * anglePerItem);
        }
        return maxAngle;
    }

    float GetTime()
    {
        // This is a base duration factor per color, which AutomaticStartSpinner multiplies by
        // GameSpinTimer; Red with 2 gives 44.
        float Time = 0;
        if (SPIN_COLOR.Equals("Deep"))
        {
            Time = 17;
        }
        if (SPIN_COLOR.Equals("Red"))
        {
            Time = 22;
        }
        if (SPIN_COLOR.Equals("Green"))
        {
            Time = 26;
        }
        return Time;
    }

    public void AutomaticStartSpinner()
    {
        // The single GameSpinTimer value sets both the count of full turns and the duration
        // multiplier, so more turns also means proportionally more time.
        randomTime = DoubleChanceHendler.Inst.GameSpinTimer;
        itemNumber = GetIndex();
        float maxAngle = GetMAXANGLE();  // Setting max angle, offset angle will set according to Picker Result
        StartCoroutine(SpinTheWheel(GetTime() * randomTime, maxAngle)); // Spinning with time and angle
    }

    IEnumerator SpinTheWheel(float time, float maxAngle)// Function that rotates wheel with time and angle
    {
        spinning = true;
        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;
        // maxAngle becomes the distance left from the current rotation, and startAngle is added
        // back each frame, so a new spin continues from wherever the wheel last stopped.
        maxAngle = maxAngle - startAngle;
        var animationCurveNumber = 1;

        while (timer < time)
        {
            // Eased progress from curve index 1 scales the travel, so animationCurves needs at
            // least two entries.
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, angle + startAngle);
            // The timer grows by deltaTime times maximumDeltaTime / 1.5 * 60. With a
            // maximumDeltaTime of 0.25 it advances 10 units per real second, so a duration of 44
            // lasts about 4.4 seconds.
            timer += Time.maximumDeltaTime / 1.5f * 60f * Time.deltaTime;
            yield return 0;
        }
        // Setting the exact final angle after the loop removes any shortfall left by the last
        // frame's step.
        Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, maxAngle + startAngle);
        spinning = false;
        // WinCard is split on '-', and Deep, Red and Green read parts 0, 1 and 2, so it needs at
        // least three parts.
        var value = DoubleChanceHendler.Inst.WinCard.Split('-');
        if (SPIN_COLOR.Equals("Red"))
        {
            DoubleChanceHendler.Inst.Blue_Win_List[1].transform.localScale = Vector3.one;
            DoubleChanceHendler.Inst.Blue_Win_List[1].transform.GetChild(0).GetComponent<Text>().text = value[1];
            Tripple_Soundmanagere.Inst.StopSFX();
            // Only the Red branch stops the sound effect and schedules SHOW_VAL, and it schedules
            // SHOW_VAL only while Take is false.
            if (!DoubleChanceHendler.Inst.Take)
            {
                Invoke("SHOW_VAL", 1);
            }
        }
        else
        if (SPIN_COLOR.Equals("Deep"))
        {
            DoubleChanceHendler.Inst.Blue_Win_List[0].transform.localScale = Vector3.one;
            DoubleChanceHendler.Inst.Blue_Win_List[0].transform.GetChild(0).GetComponent<Text>().text = value[0];
        }
        else
        if (SPIN_COLOR.Equals("Green"))
        {
            DoubleChanceHendler.Inst.Blue_Win_List[2].transform.localScale = Vector3.one;
            DoubleChanceHendler.Inst.Blue_Win_List[2].transform.GetChild(0).GetComponent<Text>().text = value[2];
        }
    }

    void SHOW_VAL()
    {
        DoubleChanceHendler.Inst.XANIM.SetActive(false);
        DoubleChanceHendler.Inst.BALLANIM.SetActive(false);
        DoubleChanceHendler.Inst.SHOW_SPINED_VALUE();
    }

    /// <summary>
    /// Maps a slot position from 0 to 9 to the number printed there for each color; for example,
    /// Red with position 2 returns 9. Unknown colors or positions return 0. GetMAXANGLE multiplies
    /// the returned number, not the position, by 36.
    /// </summary>
    int Get_Actual_SpinValue(string spinColor, int index)//1 9 7 5 3-0 2 4 6 8( 17 Times)
    {
        int value = 0;
        switch (spinColor)
        {
            case "Deep":
                switch (index)
                {
                    case 0:
                        value = 1;
                        break;
                    case 1:
                        value = 9;
                        break;
                    case 2:
                        value = 7;
                        break;
                    case 3:
                        value = 5;
                        break;
                    case 4:
                        value = 3;
                        break;
                    case 5:
                        value = 0;
                        break;  //// Middle One
                    case 6:
                        value = 2;
                        break;
                    case 7:
                        value = 4;
                        break;
                    case 8:
                        value = 6;
                        break;
                    case 9:
                        value = 8;
                        break;
                }
                break;
            case "Red": //3 1 9 7 5-2 4 6 8 0( 22 Times)
                switch (index)
                {
                    case 0:
                        value = 3;
                        break;
                    case 1:
                        value = 1;
                        break;
                    case 2:
                        value = 9;
                        break;
                    case 3:
                        value = 7;
                        break;
                    case 4:
                        value = 5;
                        break;
                    case 5:
                        value = 2;
                        break;  //// Middle One
                    case 6:
                        value = 4;
                        break;
                    case 7:
                        value = 6;
                        break;
                    case 8:
                        value = 8;
                        break;
                    case 9:
                        value = 0;
                        break;
                }
                break;
            case "Green": //8 6 4 2 0-7 9 1 3 5( 26 Times)
                switch (index)
                {
                    case 0:
                        value = 8;
                        break;
                    case 1:
                        value = 6;
                        break;
                    case 2:
                        value = 4;
                        break;
                    case 3:
                        value = 2;
                        break;
                    case 4:
                        value = 0;
                        break;
                    case 5:
                        value = 7;
                        break;  //// Middle One
                    case 6:
                        value = 9;
                        break;
                    case 7:
                        value = 1;
                        break;
                    case 8:
                        value = 3;
                        break;
                    case 9:
                        value = 5;
                        break;
                }
                break;
        }
        return value;
    }
}
