/*
 * Runs the betting countdown. StartTimerAnim resets, sets the seconds left and starts Time_Count
 * once a second; each tick lowers and shows the count, and from ten seconds down it disables the
 * bet buttons, plays the spin sound once and may send the bet itself. Update meanwhile raises
 * Current_Ammount toward End_Ammount at speed per second and resets everything once it passes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_TimerHendler_Grand : MonoBehaviour
{
    public static Spintowin_TimerHendler_Grand Inst;
    [SerializeField] Text TXT_Timer_Counter;
    public bool Timer_flag;
    public float Current_Ammount, End_Ammount, TimerCountEndAmount;
    public float speed = 1f;
    internal bool check;
  
    void Start()
    {
        Inst = this;
    }
    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {
        reset_turn_timer();
        if (rejoin)
        {
            // On rejoin startTimer is read as seconds left: start 20 with end 60 gives
            // Current_Ammount 40 and a counter of 20. Otherwise start 0 with end 60 counts down
            // from 60.
            Current_Ammount = endTimer - startTimer;
            TimerCountEndAmount = startTimer;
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
        InvokeRepeating("Time_Count", 1, 1);
    }
    private void Update()
    {
        if (Timer_flag)
        {
            if (Current_Ammount <= End_Ammount)
            {
                Current_Ammount += (speed * Time.deltaTime);
            }
            else
            {
                // The reset also cancels Time_Count, so the countdown ends as soon as
                // Current_Ammount passes End_Ammount.
                reset_turn_timer();
            }
        }
    }
    void Time_Count()
    {
        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount--;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
            if (TimerCountEndAmount <= 10)
            {
                Spintowin_Manager_Grand.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
                if (!check)
                {
                    check = true;
                    Lucky12_SoundManager.Inst.PlaySFX_SPIN(4);
                }
            }
            // Checked on every tick from ten down, so BET_SEND repeats each second while BetPlaced
            // stays false.
            if (TimerCountEndAmount <= 10 && !Spintowin_Manager_Grand.Inst.BetPlaced && GS.Inst.Last_10Sec_Bet)
            {
                Spintowin_Manager_Grand.Inst.BET_SEND();
            }
        }
        else
        {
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
        Current_Ammount = 0.0f;
        TimerCountEndAmount = 0.0f;
        End_Ammount = 0.0f;
    }
}
