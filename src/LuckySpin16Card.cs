/*
 * Spins a wheel RectTransform so it stops on a segment matching the winning card sent in. The
 * segment is picked at random from the index list for that card. SPIN_PRESS stores the winning
 * name and type, then AutomaticStartSpinner works out the target index, the final angle and the
 * duration according to SPIN_TYPE: "digit" uses the name and "icon" uses the type. The
 * SpinTheWheel coroutine eases the rotation along the first animation curve and then snaps to the
 * final angle. For "icon" it then stops effects, hides XANIM and asks Lucky16_Manager to show the
 * result. With any other SPIN_TYPE the index, angle and duration all stay 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuckySpin16Card : MonoBehaviour
{
    public static LuckySpin16Card Inst;
    public List<AnimationCurve> animationCurves;

    public RectTransform Spin_Rect;
    bool spinning = false;
    float anglePerItem;
    int randomTime, itemNumber;

    int SpinIndex;
    public List<int> A_Digit;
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


    void Start()
    {
        Inst = this;
        spinning = false;
        // Degrees per wheel segment, used to turn a segment index into an angle.
        anglePerItem = 22.514072f;
    }

    public void SPIN_PRESS(string winCardName, string WinCardType, int timer)
    {
        MyCardWinName = winCardName;
        MyCardWinType = WinCardType;
        AutomaticStartSpinner(timer);
    }

    int GetIndex()
    {
        int get_ind_ = 0;
        if (SPIN_TYPE.Equals("digit"))
         {
            get_ind_ = Get_Actual_SpinValue(SPIN_TYPE, MyCardWinName);
        }

        if (SPIN_TYPE.Equals("icon"))
        {
            get_ind_ = Get_Actual_SpinValue(SPIN_TYPE, MyCardWinType);
        }
        return get_ind_;
    }

    float GetMAXANGLE()
    {
        float get_angl_ = 0;
        if (SPIN_TYPE.Equals("digit"))
        {
            // With time 2 and item 3, "digit" gives 720 + 3 × 22.514072 ≈ 787.54 degrees. "icon"
            // gives -720 + 67.54 ≈ -652.46, so the whole turns run the other way.
            get_angl_ = 360 * randomTime + itemNumber * anglePerItem;
        }

        if (SPIN_TYPE.Equals("icon"))
        {
            get_angl_ = 360 * -randomTime + itemNumber * anglePerItem;
        }
        return get_angl_;
    }

    float GetTime()
    {
        float get_time_ = 0;
        if (SPIN_TYPE.Equals("digit"))
        {
            get_time_ = 15;
        }

        if (SPIN_TYPE.Equals("icon"))
        {
            get_time_ = 20;
        }

        return get_time_;
    }

    public void AutomaticStartSpinner(int time)
    {
        randomTime = time;
        itemNumber = GetIndex();
        float MaxAngle = GetMAXANGLE();
        // The duration is the base time times the count, so "digit" with 2 gives 30 units of the
        // coroutine's timer.
        StartCoroutine(SpinTheWheel(GetTime() * randomTime, MaxAngle));
    }

    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        spinning = true;

        float timer = 0.0f;

        float startAngle = Spin_Rect.eulerAngles.z;
        // Making the angle relative to the current rotation means the final absolute angle equals
        // the computed maxAngle.
        maxAngle = maxAngle - startAngle;
        int animationCurveNumber = 0;

        while (timer < time)
        {
            // The curve is sampled at the fraction of time elapsed; the final snap reaches the
            // target whatever the curve's end value is.
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(0, 0, angle + startAngle);
            // The timer does not track real seconds. With maximumDeltaTime at 1/3 s it grows by
            // about 13.33 × deltaTime per frame, so 30 units last about 2.25 seconds.
            timer += Time.maximumDeltaTime / 1.5f * 60f * Time.deltaTime;
            yield return 0;
        }

        Spin_Rect.eulerAngles = new Vector3(0, 0, maxAngle + startAngle);
        spinning = false;

        if (SPIN_TYPE.Equals("icon"))
        {
            Lucky16_SoundManager.Inst.StopSFX();
            Lucky16_Manager.Inst.XANIM.SetActive(false);
            SHOW_VAL();
        }
    }

    public void SHOW_VAL()
    {
        Lucky16_Manager.Inst.SHOW_SPINED_VALUE();
    }

    /// <summary>
    /// Maps a card letter to a random index from that letter's list. An unmatched letter returns 0,
    /// and an empty list throws, because Range(0, 0) gives 0.
    /// </summary>
    int Get_Actual_SpinValue(string spintype, string digitORicon)
    {
        int get_spinval = 0;

        switch (spintype)
        {
            case "digit": //ace,k,q,j

                switch (digitORicon)
                {
                    case "A":
                        get_spinval = A_Digit[UnityEngine.Random.Range(0, A_Digit.Count)];
                        break;
                    case "K":
                        get_spinval = K_Digit[UnityEngine.Random.Range(0, K_Digit.Count)];
                        break;
                    case "Q":
                        get_spinval = Q_Digit[UnityEngine.Random.Range(0, Q_Digit.Count)];
                        break;
                    case "J":
                        get_spinval = J_Digit[UnityEngine.Random.Range(0, J_Digit.Count)];
                        break;


                }
                break;

            case "icon"://fish,crab,lobstar,bottle
                switch (digitORicon)
                {
                    case "F":
                        get_spinval = F_icon[UnityEngine.Random.Range(0, F_icon.Count)];
                        break;
                    case "L":
                        get_spinval = L_icon[UnityEngine.Random.Range(0, L_icon.Count)];
                        break;
                    case "B":
                        get_spinval = B_icon[UnityEngine.Random.Range(0, B_icon.Count)];
                        break;
                    // The letter "C" draws from S_icon.
                    case "C":
                        get_spinval = S_icon[UnityEngine.Random.Range(0, S_icon.Count)];
                        break;

                }

                break;
        }

        return get_spinval;
    }
}
