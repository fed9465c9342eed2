/*
 * Rotates a twelve-slot wheel to land on a slot picked for the winning card. SPIN_PRESS stores the
 * card name and type, then AutomaticStartSpinner works out the target slot, total angle and
 * duration. It then starts the SpinTheWheel coroutine. SPIN_TYPE chooses which value is used:
 * "digit" uses the card name (K/Q/J), and "icon" uses the type (F/L/B/C). When an icon spin ends,
 * it stops effects and asks the manager to show the result.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LuckySpin12Card_Coupen : MonoBehaviour
{
    public static LuckySpin12Card_Coupen Inst;
    public List<AnimationCurve> animationCurves;
    public RectTransform Spin_Rect;
    bool spinning;
    float anglePerItem;
    int randomTime;
    int itemNumber;

    int SpinIndex;
    public List<int> K_Digit;
    public List<int> Q_Digit;
    public List<int> J_Digit;

    public List<int> F_icon;
    public List<int> L_icon;
    public List<int> B_icon;
    public List<int> S_icon;

    public string SPIN_TYPE;
    string MyCardWinName;
    string MyCardWinType;

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        spinning = false;
        // Each of the 12 slots spans 30 degrees.
        anglePerItem = 360 / 12;
    }

    public void SPIN_PRESS(string winCardName, string WinCardType, int timer)
    {
        MyCardWinName = winCardName;
        MyCardWinType = WinCardType;
        AutomaticStartSpinner(timer);
    }

    int GetIndex()
    {
        int Return_val = 0;
        if (SPIN_TYPE.Equals("digit"))
        {
            Return_val = Get_Actual_SpinValue(SPIN_TYPE, MyCardWinName);
        }
        if (SPIN_TYPE.Equals("icon"))
        {
            Return_val = Get_Actual_SpinValue(SPIN_TYPE, MyCardWinType);
        }
        return Return_val;
    }

    float GetMAXANGLE()
    {
        float Return_val = 0;
        if (SPIN_TYPE.Equals("digit"))
        {
            // Digit wheels turn positively and icon wheels negatively. For randomTime 3 and slot
            // 5, digit gives 1080 + 150 = 1230 and icon gives -1080 + 150 = -930.
            Return_val = 360 * randomTime + itemNumber * anglePerItem;
        }
        if (SPIN_TYPE.Equals("icon"))
        {
            Return_val = 360 * -randomTime + itemNumber * anglePerItem;
        }
        return Return_val;
    }

    /// <summary>
    /// These are base units per full turn. Any other SPIN_TYPE gives 0, so the coroutine skips its
    /// loop and sets the wheel straight to the target.
    /// </summary>
    float GetTime()
    {
        float Return_val = 0;
        if (SPIN_TYPE.Equals("digit"))
        {
            Return_val = 15;
        }
        if (SPIN_TYPE.Equals("icon"))
        {
            Return_val = 20;
        }
        return Return_val;
    }

    public void AutomaticStartSpinner(int time)
    {

        randomTime = time;
        itemNumber = GetIndex();
        float maxAngle = GetMAXANGLE();

        // Duration scales with the number of turns: a 3-turn icon spin runs 60 units.
        StartCoroutine(SpinTheWheel(GetTime() * randomTime, maxAngle));
    }

    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        spinning = true;

        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;
        // Subtracting the start angle makes the wheel end at the absolute target angle rather than
        // offset from where it was.
        maxAngle = maxAngle - startAngle;

        // Only the first curve in animationCurves is ever evaluated.
        int animationCurveNumber = 0;
        while (timer < time)
        {
            //to calculate rotation
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, angle + startAngle);
            timer += Time.maximumDeltaTime / 1.5f * 60f * Time.deltaTime;
            yield return 0;
        }
        // Snaps to the exact end angle, since the last loop step falls short of t = 1.
        Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, maxAngle + startAngle);
        spinning = false;
        if (SPIN_TYPE.Equals("icon"))
        {
            Lucky12_SoundManager_Coupen.Inst.StopSFX();
            SHOW_VAL();
        }
    }

    void SHOW_VAL()
    {
        Lucky12_Coupen_Manager.Inst.SHOW_SPINED_VALUE();
    }

    /// <summary>
    /// A random entry from the card's list picks one of several matching slots. An unknown name
    /// returns slot 0, and an empty list throws. Type "C" draws from S_icon.
    /// </summary>
    int Get_Actual_SpinValue(string spintype, string digitORicon)
    {
        int _spinIndex = 0;

        switch (spintype)
        {
            case "digit":
                switch (digitORicon)
                {
                    case "K":
                        _spinIndex = K_Digit[UnityEngine.Random.Range(0, K_Digit.Count)];
                        break;
                    case "Q":
                        _spinIndex = Q_Digit[UnityEngine.Random.Range(0, Q_Digit.Count)];
                        break;
                    case "J":
                        _spinIndex = J_Digit[UnityEngine.Random.Range(0, J_Digit.Count)];
                        break;
                }
                break;
            case "icon":
                switch (digitORicon)
                {
                    case "F":
                        _spinIndex = F_icon[UnityEngine.Random.Range(0, F_icon.Count)];
                        break;
                    case "L":
                        _spinIndex = L_icon[UnityEngine.Random.Range(0, L_icon.Count)];
                        break;
                    case "B":
                        _spinIndex = B_icon[UnityEngine.Random.Range(0, B_icon.Count)];
                        break;
                    case "C":
                        _spinIndex = S_icon[UnityEngine.Random.Range(0, S_icon.Count)];
                        break;
                }

                break;
        }
        return _spinIndex;
    }
}
