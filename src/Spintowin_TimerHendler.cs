using UnityEngine;
using TMPro;
using System;
using UnityEngine.UI;

public class Spintowin_TimerHendler : MonoBehaviour
{
    public static Spintowin_TimerHendler Inst;
    public bool Timer_flag; // This is responsible for updating our timer in update function when the value is set to true.
    public float Current_Ammount; // This is the value we update to change out number. Used this instead of using number directly.
    public float End_Ammount; // Stores the value of how much we are counting/animating to.
    internal bool check; // aux var to check if it's in the last 10seconds or not
    [SerializeField] Text TXT_Timer_Counter;
    public float speed = 1f; // This is used to alter the speed of our count up/ down.
    public float TimerCountEndAmount;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }
    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {
        reset_turn_timer();

        if (rejoin)
        {
            Current_Ammount = endTimer - startTimer;
            TimerCountEndAmount = startTimer;
        }
        else
        {
            TimerCountEndAmount = endTimer;
            Current_Ammount = startTimer;
        }

        End_Ammount = endTimer; // This value will need to be set to whatever the time value you are using for the timer.
        Timer_flag = true;
        check = false;

        TXT_Timer_Counter.text = Method(TimerCountEndAmount);
        InvokeRepeating("Time_Count", 1, 1f);
    }
    // Update is called once per frame
    void Update()
    {
        if (Timer_flag)
        {
            if (Current_Ammount <= End_Ammount) // If the value we are changing is less than our end value, we enter the if.
            {
                Current_Ammount += speed * Time.deltaTime; // Change i value by our speed and delta time. By using delta time, it will update i regardless of what the frame rate is.
            }
            else
            {
                reset_turn_timer();
            }
        }
    }

    #region *** Timing ***

    void Time_Count()
    {
        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount = TimerCountEndAmount - 1;
            TXT_Timer_Counter.text = Method(TimerCountEndAmount);
            if (TimerCountEndAmount <= 10)
            {
                Spintowin_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
                if(!check)
                {
                    check = true;
                    Lucky12_SoundManager.Inst.PlaySFX_SPIN(4);
                }
            }
            if (TimerCountEndAmount == 11)
            {
                if (!Spintowin_Manager.Inst.BetPlaced) {
                    if (GS.Inst.Last_10Sec_Bet)
                    {
                        Spintowin_Manager.Inst.BET_SEND();
                    }
                }
               
            }


        }
        else // END
        {
            TXT_Timer_Counter.text = Method(0);
            CancelInvoke("Time_Count");
        }
    }

    public void reset_turn_timer()
    {
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = Method(0);
        Timer_flag = false;
        check = false;
        Current_Ammount = 0;
        TimerCountEndAmount = 0;
        End_Ammount = 0;
    }

    static string Method(float secs)
    {
        TimeSpan t = TimeSpan.FromSeconds(secs);
        return string.Format("{0:D2}:{1:D2}",
                        t.Minutes,
                        t.Seconds);
    }
    #endregion
}
