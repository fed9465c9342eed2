/*
 * Counts down a round timer once per second on a text label. StartTimerAnim resets state, picks
 * the starting count and schedules Time_Count every second. From 10 down, the label turns red,
 * buttons are disabled through DoubleChanceHendler and a spin sound plays once. At exactly 10 a
 * bet may be sent, and at zero the repeating call cancels itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Triple_Timer_Henlder : MonoBehaviour
{
    public static Triple_Timer_Henlder Inst;
    public float Current_Ammount;
    public float End_Ammount;
    public float TimerCountEndAmount;
    [SerializeField] Text TXT_Timer_Counter;
    internal bool check;

    void Start()
    {
        Inst = this;
    }

    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {
        // Resetting first cancels any running countdown, so two repeating Time_Count calls never
        // stack.
        reset_turn_timer();
        if (rejoin)
        {
            // On rejoin the counter starts at startTimer and Current_Ammount holds the difference;
            // for example, startTimer 20 and endTimer 60 show 20 and store 40.
            Current_Ammount = endTimer - startTimer;
            TimerCountEndAmount = startTimer;
        }
        else
        {
            TimerCountEndAmount = endTimer;
            Current_Ammount = startTimer;
        }
        check = false;

        End_Ammount = endTimer;
        TXT_Timer_Counter.text = (TimerCountEndAmount).ToString();
        InvokeRepeating("Time_Count", 1, 1);
    }

    void Time_Count()
    {

        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount--;

            TXT_Timer_Counter.text = (TimerCountEndAmount).ToString();

            if (TimerCountEndAmount <= 10)
            {
                DoubleChanceHendler.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
            }

            if (TimerCountEndAmount <= 10)
            {
                TXT_Timer_Counter.color = Color.red;
                if (!check)
                {
                    // check limits the sound to the first tick at or below 10; both
                    // reset_turn_timer and StartTimerAnim clear it.
                    check = true;
                    Tripple_Soundmanagere.Inst.PlaySFX_SPIN(4);
                }

            }
            // The bet is sent only on the tick that reaches exactly 10, and only when Print_V is
            // false and Last_10Sec_Bet is true.
            if (TimerCountEndAmount == 10)
            {
                if (!GS.Inst.Print_V)
                {
                    if (GS.Inst.Last_10Sec_Bet)
                    {
                        DoubleChanceHendler.Inst.BET_SEND();
                    }
                }

            }
        }
        else
        {
            TXT_Timer_Counter.text = (0).ToString();
            CancelInvoke("Time_Count");
        }
    }

    public void reset_turn_timer()
    {
        TXT_Timer_Counter.color = Color.yellow;
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = (0).ToString();
        Current_Ammount = 0;
        check = false;
        TimerCountEndAmount = 0;
        End_Ammount = 0;
    }


}
