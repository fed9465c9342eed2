/*
 * Spins a wheel to a given result and then hands the result to Fun_Manager. AutomaticStartSpinner
 * turns the drawn number into a wheel slot and works out a target angle several turns back from
 * that slot. It then starts SpinTheWheel, which eases the rect toward that angle along an
 * animation curve. When the spin ends it plays a ball animation and stops the sound effects. Two
 * seconds later SHOW_VAL resets the animators and asks Fun_Manager to show Win_Number.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Fun_Spinner : MonoBehaviour
{
    public static Fun_Spinner Inst;
    public List<AnimationCurve> animationCurves;
    public RectTransform Spin_Rect;
    private bool spinning;
    private float anglePerItem;
    private int randomTime;
    private int itemNumber;
    private int SpinIndex;
    public Animator FunBallAnimetor;
    void Start()
    {
        Inst = this;
        spinning = false;
        // Integer division gives 18 degrees for each of the 20 slots.
        anglePerItem = 360 / 20;
    }

    public void AutomaticStartSpinner(int time, int number)
    {
        if (SceneManager.GetActiveScene().name != "FunTarget_Three")
        {
            Fun_Manager.Inst.SpinDimondAnimator.enabled = true;
        }
        FunBallAnimetor.enabled = true;
        randomTime = time;
        itemNumber = Get_Actual_SpinValue(number);
        // Traced example: time 5 and number 3 give slot 4, so 360 × -5 + 4 × 18 = -1728 degrees,
        // which is five full turns back plus 72 degrees.
        float maxAngle = 360 * -(randomTime) + (itemNumber * anglePerItem);
        StartCoroutine(SpinTheWheel(15 * randomTime, maxAngle));
    }
    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        spinning = true;
        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;
        // Subtracts the current rotation so the curve drives only the remaining travel, and the
        // wheel ends at the absolute target whatever its starting angle.
        maxAngle = maxAngle - startAngle;
        int animationCurveNumber = 0;
        while (timer < time) 
        {
            // Only the first curve in the list is ever used, so the list must hold at least one
            // curve.
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(0, 0, angle + startAngle);
            // Time advances in frame-scaled steps and not in seconds. The loop ends once timer
            // reaches 15 × the spin count passed in.
            timer += Time.maximumDeltaTime / 1.5f * 60f * Time.deltaTime;
            yield return 0;
        }
        // Snaps to the exact target, since the last curve step can stop short of it.
        Spin_Rect.eulerAngles = new Vector3(0, 0, maxAngle + startAngle);
        spinning = false;

        if (int.Parse(Fun_Manager.Inst.X_Value) == 2)
        {
            FunBallAnimetor.Play("Fun1");
        }
        else
        {
            FunBallAnimetor.Play("Fun" + Random.Range(3, 4));
        }
        Lucky12_SoundManager.Inst.StopSFX();
        Invoke(nameof(SHOW_VAL), 2f);
    }
    void SHOW_VAL()
    {
        FunBallAnimetor.Play("FunBallAnim");
        FunBallAnimetor.enabled = false;
        Fun_Manager.Inst.SpinDimondAnimator.enabled = false;
        Fun_Manager.Inst.SHOW_SPINED_VALUE(Fun_Manager.Inst.Win_Number);
    }
    int Get_Actual_SpinValue(int no)
    {
        int num = 0;
        switch (no)
        {
            // Digit 0 maps to slot 18, and each other digit n maps to slot 2 × (n − 1). A number
            // outside 0 to 9 falls to slot 0.
            case 0: num = 18; break;
            case 1: num = 0; break;
            case 2: num = 2; break;
            case 3: num = 4; break;
            case 4: num = 6; break;
            case 5: num = 8; break;
            case 6: num = 10; break;
            case 7: num = 12; break;
            case 8: num = 14; break;
            case 9: num = 16; break;
        }
        return num;
    }
}
