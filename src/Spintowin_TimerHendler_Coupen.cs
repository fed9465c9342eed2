/*
 * Runs the round countdown. StartTimerAnim resets state, sets the seconds left and the filler
 * progress, then calls Time_Count once a second while Update grows the filler image every frame.
 * Time_Count updates the minutes:seconds text. Once ten seconds remain, it locks the bet buttons
 * and starts the spin sound. One second before that, it can place the bet automatically.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class Spintowin_TimerHendler_Coupen : MonoBehaviour
{
    public static Spintowin_TimerHendler_Coupen Inst;
    
    public bool Timer_flag;

    public float speed = 1f, Current_Ammount, End_Ammount, TimerCountEndAmount;
    internal bool check;

    [SerializeField] private Text TXT_Timer_Counter;
    [SerializeField] private Image FillerIMG; // The filler image that will be filled based on the current time
    void Start()
    {
        Inst = this;
    }
    internal void StartTimerAnim(float startTimer,float endTimer,bool rejoin)
    {
        // Resetting first cancels any countdown still running, so a restart never leaves two
        // ticking at once.
        reset_turn_timer();
        // On rejoin, startTimer counts as the seconds left: startTimer 20 with endTimer 60 shows
        // 20 on the countdown, starts the filler at 20/60 and sets Current_Ammount to 40.
        if(rejoin)
        {
            Current_Ammount = endTimer - startTimer ;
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
        // For example, 75 seconds shows as 01:15.
        String minutes = TimeSpan.FromSeconds(TimerCountEndAmount).Minutes.ToString();
        String seconds = TimeSpan.FromSeconds(TimerCountEndAmount).Seconds.ToString("00");
        TXT_Timer_Counter.text = "0" + minutes + ":" + seconds;
        InvokeRepeating("Time_Count", 1f, 1f);
    }
    void Update()
    {
        // Increment the current time by the time elapsed since the last update
        if(Timer_flag){
            if(Current_Ammount <= End_Ammount){
            Current_Ammount += speed * Time.deltaTime;

            // Update the filler image based on the current time
            FillerIMG.fillAmount = Current_Ammount / End_Ammount;
        }
        else{
            // Once the filler passes its end, reset_turn_timer also stops the per-second
            // countdown.
            reset_turn_timer();
        }
    }
        
    }
    private void Time_Count()
    {
        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount--;
            String minutes = TimeSpan.FromSeconds(TimerCountEndAmount).Minutes.ToString();
            String seconds = TimeSpan.FromSeconds(TimerCountEndAmount).Seconds.ToString("00");
            TXT_Timer_Counter.text = "0" + minutes + ":" + seconds;
            // From 10 seconds down, the buttons are disabled on every tick, but check lets the
            // spin sound start only once per round.
            if (TimerCountEndAmount <= 10)
            {
                Spintowin_Manager_Coupen.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
                if(check == false)
                {   
                    check = true;
                    SpinToWin_SounManager_Coupen.Inst.PlaySFX_SPIN(4);
                }
            }
            // The decrement runs first, so this fires on the tick that reaches 11, one tick before
            // the buttons lock. It fires only if no bet was placed and GS.Inst.Last_10Sec_Bet is
            // true.
            if (TimerCountEndAmount == 11 && !Spintowin_Manager_Coupen.Inst.BetPlaced && GS.Inst.Last_10Sec_Bet)
            {
                Spintowin_Manager_Coupen.Inst.BET_SEND();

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
