/*
 * Runs the round countdown. StartTimerAnim resets state, sets the seconds left and schedules
 * Time_Count every second, starting after one second. Each tick lowers the count and updates the
 * label. At 11 it may send the bet, and from 10 down it plays the spin sound once, hides the win
 * spinner and calls DISABLE_BUTTON_AFTER_10SEC. Separately, Update raises Current_Ammount toward
 * End_Ammount and resets everything once it passes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Roullate00_Timer_hendler : MonoBehaviour
{
    public static Roullate00_Timer_hendler Inst;

    [SerializeField] Text TXT_Timer_Counter;

    public bool Timer_flag;
    public float Current_Ammount;
    public float End_Ammount;
    public float speed = 1f;
    public float TimerCountEndAmount;
    internal bool check;

    void Start()
    {
        Inst = this;
    }

    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {
        // Resetting first cancels any earlier repeating Time_Count, so two countdowns never tick
        // together.
        reset_turn_timer();
        if (rejoin)
        {
            //rejoin call
            Current_Ammount = (endTimer - startTimer);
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
        InvokeRepeating("Time_Count", 1.0f, 1f);
    }

    void Update()
    {
        if (Timer_flag)
        {
            if (Current_Ammount <= End_Ammount)
            {
                Current_Ammount += speed * Time.deltaTime;
            }
            else
            {
                // This reset also cancels the countdown. With speed 1, it fires about End_Ammount
                // minus Current_Ammount seconds after the start.
                reset_turn_timer();
            }
        }
    }

    void Time_Count()
    {

        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount -= 1;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
            //=========== BET_SEND
            if (TimerCountEndAmount == 11 && !Roullate00_Manager.Inst.BetPlaced && GS.Inst.Last_10Sec_Bet)
            {
                Roullate00_Manager.Inst.BET_SEND();
            }
            if (TimerCountEndAmount <= 10)
            {
                // The check flag makes the spin sound play once per countdown. Reset clears it.
                if (!check)
                {
                    check = true;
                    Roullate00_SoundManager.Inst.PlaySFX_SPIN(5);
                }
                // Unlike the sound, these two calls repeat on every tick from 10 down to 0.
                Roullate00_Result_Spinner.Inst.Hide_WinSpinner();
                Roullate00_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
            }
        }
        else
        {
            TXT_Timer_Counter.text = 0.ToString();
            // When the count reaches 0, the repeating call cancels itself.
            CancelInvoke("Time_Count");

        }
    }
    public void reset_turn_timer()
    {
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = 0.ToString();
        Timer_flag = false;
        check = false;
        Current_Ammount = 0f;
        TimerCountEndAmount = 0;
        End_Ammount = 0f;
    }
}
