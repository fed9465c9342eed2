/*
 * Runs the countdown for a draw. The fill image grows every frame in Update, while Time_Count
 * lowers the whole-second label once per second. StartTimerAnim always resets first, so a
 * repeating Time_Count never runs twice. At 11 seconds an unplaced bet is sent automatically when
 * GS allows it, and from 10 seconds down the betting buttons and cancel are disabled and a sound
 * plays once.
 */
using UnityEngine;
using UnityEngine.UI;

public class UB_TimerHendler : MonoBehaviour
{
    public static UB_TimerHendler Inst;
    public float speed = 1f;
    public bool Timer_flag;
    public float Current_Ammount;
    public float End_Ammount;
    public float TimerCountEndAmount;
    internal bool check;
    [SerializeField] private Text TXT_Timer_Counter;
    [SerializeField] private Image FillerIMG;

    void Start()
    {
        Inst = this;
    }

    /// <summary>
    /// For a rejoin, startTimer is the seconds left. With end 60 and start 20, the label counts
    /// from 20 and the fill resumes from 40 of 60. Otherwise the label counts down from endTimer
    /// and the fill rises from startTimer.
    /// </summary>
    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {
        reset_turn_timer();
        if (rejoin)
        {
            Current_Ammount = endTimer - startTimer;
            TimerCountEndAmount = startTimer;
            FillerIMG.fillAmount = (startTimer / endTimer);
        }
        else
        {
            TimerCountEndAmount = endTimer;
            Current_Ammount = startTimer;
        }
        End_Ammount = endTimer;
        Timer_flag = true;
        check = false;
        TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
        InvokeRepeating("Time_Count", 1f, 1f);
    }

    void Update()
    {
        if (Timer_flag)
        {
            // The fill grows by speed per second until it passes End_Ammount. The full reset then
            // also stops the count and shows 0.
            if (Current_Ammount <= End_Ammount)
            {
                Current_Ammount += speed * Time.deltaTime;
                FillerIMG.fillAmount = Current_Ammount / End_Ammount;
            }
            else
            {
                reset_turn_timer();
            }
        }
    }

    void Time_Count()
    {
        if (TimerCountEndAmount > 0f)
        {
            TimerCountEndAmount--;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();

            // The count lands on exactly 11 only once per round, so the automatic send can fire at
            // most once.
            if ((TimerCountEndAmount == 11) && !UB_Manager.Inst.BetPlaced && GS.Inst.Last_10Sec_Bet)
            {
                UB_Manager.Inst.BET_SEND();
            }

            if (TimerCountEndAmount <= 10)
            {
                // check keeps the warning sound to a single play, and reset_turn_timer clears it.
                if (!check)
                {
                    check = true;
                    Lucky12_SoundManager.Inst.PlaySFX_SPIN(4);
                }
                UB_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
                UB_Manager.Inst.BTN_CENCEL_BET.interactable = false;
            }
        }
        else
        {
            // At zero the repeating call cancels itself.
            TXT_Timer_Counter.text = 0.ToString();
            CancelInvoke("Time_Count");
        }
    }

    public void reset_turn_timer()
    {
        
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = 0.ToString();
        Timer_flag = false;
        check = false;
        FillerIMG.fillAmount = 0;
        Current_Ammount = 0;
        TimerCountEndAmount = 0;
        End_Ammount = 0;
    }
}
