/*
 * Runs the betting round clock. StartTimerAnim clears any earlier run, then sets a whole-second
 * countdown and a fill bar that grows each frame in Update. Time_Count ticks once a second through
 * InvokeRepeating and calls the manager twice. At 11 seconds left, if no bet was placed and
 * Last_10Sec_Bet is set, it sends the bet. At 10 seconds or less, it locks the buttons once and
 * plays spin sound 4. reset_turn_timer is the shared way to stop both the bar and the countdown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Lucky12_Coupen_TimerHendler : MonoBehaviour
{
    public static Lucky12_Coupen_TimerHendler Inst;

    [SerializeField] Text TXT_Timer_Counter;
    [SerializeField] Image FillerIMG;

    public bool Timer_flag;
    public float speed = 1;
    public float Current_Ammount;
    public float End_Ammount;
    public float TimerCountEndAmount;
    internal bool check;

    void Start()
    {
        Inst = this;
    }

    /// <summary>
    /// With rejoin, startTimer is the time still left. For endTimer 60 and startTimer 20, the bar
    /// resumes at 40 of 60 and the countdown shows 20. Without rejoin, the bar starts at startTimer
    /// and the countdown runs the full endTimer.
    /// </summary>
    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {
        // Cancels any earlier Time_Count repeat first, so calling this twice never runs two
        // countdowns.
        reset_turn_timer();
        if (rejoin)
        {
            Current_Ammount = endTimer - startTimer;
            TimerCountEndAmount = startTimer;
            FillerIMG.fillAmount = startTimer / endTimer;
        }
        else
        {
            TimerCountEndAmount = endTimer;
            Current_Ammount = startTimer;
        }
        End_Ammount = endTimer;
        Timer_flag = true;
        check = false;
        string minutes = TimeSpan.FromSeconds(TimerCountEndAmount).Minutes.ToString();
        string seconds = TimeSpan.FromSeconds(TimerCountEndAmount).Seconds.ToString("00");
        // Only minutes below 10 display correctly, because of the literal "0". For example, 75
        // seconds shows "01:15".
        TXT_Timer_Counter.text = "0" + minutes + ":" + seconds;
        InvokeRepeating("Time_Count", 1f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        if (Timer_flag)
        {
            // The bar rises by speed units per second. Once it passes End_Ammount, the reset also
            // cancels the countdown and shows "00:00", even if seconds remain.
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
        if (TimerCountEndAmount > 0)
        {
            // Decrements before displaying, so the first tick after 60 shows "00:59".
            TimerCountEndAmount--;
            string minutes = TimeSpan.FromSeconds(TimerCountEndAmount).Minutes.ToString();
            string seconds = TimeSpan.FromSeconds(TimerCountEndAmount).Seconds.ToString("00");
            TXT_Timer_Counter.text = "0" + minutes + ":" + seconds;
            // check makes this run once per round; only reset_turn_timer or StartTimerAnim clears
            // it.
            if (TimerCountEndAmount <= 10 && !check)
            {
                Lucky12_Coupen_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
                check = true;
                Lucky12_SoundManager_Coupen.Inst.PlaySFX_SPIN(4);
            }
            // Checked after the decrement, so the auto bet goes out one tick before the ten-second
            // lock.
            if (TimerCountEndAmount == 11 && !Lucky12_Coupen_Manager.Inst.BetPlaced)
            {
                if (GS.Inst.Last_10Sec_Bet)
                {
                    Lucky12_Coupen_Manager.Inst.BET_SEND();
                }
            }
        }
        else
        {
            TXT_Timer_Counter.text = "00:00";
            CancelInvoke("Time_Count");
        }
    }

    public void reset_turn_timer()
    {
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = "00:00";
        Timer_flag = false;
        check = false;
        FillerIMG.fillAmount = 0;
        Current_Ammount = 0;
        TimerCountEndAmount = 0;
        End_Ammount = 0;
    }


}
