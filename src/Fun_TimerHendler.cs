/*
 * Runs the countdown for a betting round and the rules tied to its last seconds. StartTimerAnim
 * resets any running count, sets the start values and starts Time_Count once a second. Time_Count
 * lowers the count, updates the "00:ss" label and, near the end, shows an animation, locks the bet
 * buttons and may send a pending bet. Update moves a separate float toward End_Ammount and calls
 * reset_turn_timer once it passes it, which also stops the countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fun_TimerHendler : MonoBehaviour
{
    public static Fun_TimerHendler Inst;
    public bool Timer_flag;
    public float speed = 1f;
    public float Current_Ammount;
    public float End_Ammount;
    public float TimerCountEndAmount;
    [SerializeField] private Text TXT_Timer_Counter;
    /// <summary>
    /// Makes sure the win reset and spin sound in the last ten seconds happen only once per round.
    /// </summary>
    internal bool check;
    public GameObject Timer_Animation;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {
        reset_turn_timer();
        // A rejoining player gets the given remaining seconds. For example, start 20 and end 60
        // show a count of 20 while the float begins at 40.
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
        End_Ammount = endTimer;
        Timer_flag = true;
        check = false;
        TXT_Timer_Counter.text = "00:" + TimerCountEndAmount.ToString();
        InvokeRepeating("Time_Count", 1, 1);
    }
    void Update()
    {
        if (Timer_flag)
        {
            if (Current_Ammount <= End_Ammount)
            {
                // This float is separate from the displayed count. When it passes End_Ammount, the
                // whole timer resets, even if the count has not reached zero.
                Current_Ammount += speed * Time.deltaTime;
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
            // The count drops before any check, so each check below fires on the tick that shows
            // that value.
            TimerCountEndAmount--;
            if (TimerCountEndAmount >= 10)
            {
                TXT_Timer_Counter.text = "00:" + TimerCountEndAmount.ToString();
            }
            else
            {
                TXT_Timer_Counter.text = "00:0" + TimerCountEndAmount.ToString();
            }
            if (TimerCountEndAmount == 15)
            {
                if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
                {
                    Timer_Animation.SetActive(true);
                }
            }
            // This runs on every tick from 10 down to 1, but only the block guarded by check runs
            // once.
            if (TimerCountEndAmount <= 10)
            {
                Fun_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
                Fun_Manager.Inst.BTN_CENCEL_BET.interactable = false;
                if (!check)
                {
                    Fun_Manager.Inst.TxtWinChips.text = "0";
                    Fun_Manager.Inst.TotalWin_Chips = 0;
                    check = true;
                    Lucky12_SoundManager.Inst.PlaySFX_SPIN(4);
                }
            }
            // This runs on the tick before the lockout at 10. It sends the bet only if none is
            // placed yet and GS allows a last-seconds bet.
            if (TimerCountEndAmount == 11 && (!Fun_Manager.Inst.BetPlaced && GS.Inst.Last_10Sec_Bet))
            {
                Fun_Manager.Inst.BET_SEND();
            }
        }
        else
        {
            // Once the count is 0, the next tick shows 00:00 and stops the repeating call.
            TXT_Timer_Counter.text = "00:00";
            CancelInvoke("Time_Count");
            if ((GS.Inst.GetCurrentScene.Equals("FunTarget")))
            {
                Timer_Animation.SetActive(false);
            }
        }
    }
    public void reset_turn_timer()
    {
        // Cancels the repeating call first so that a restart never runs two countdowns at once.
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = "00:00";
        Timer_flag = false;
        check = false; ;
        Current_Ammount = 0;
        TimerCountEndAmount = 0;
        End_Ammount = 0;
        if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
        {
            Timer_Animation.SetActive(false);
        }
    }
}
