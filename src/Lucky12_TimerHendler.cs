/*
 * Drives the round countdown: a once-a-second InvokeRepeating lowers the shown number while Update
 * fills a radial image frame by frame. Near the end it calls into Lucky12_Manager to close betting
 * and, when set up for it, auto-send a bet.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lucky12_TimerHendler : MonoBehaviour
{
    public static Lucky12_TimerHendler Inst;
    public bool Timer_flag;
    public float speed = 1;
    public float Current_Ammount;
    public float End_Ammount;

    public float TimerCountEndAmount;
    [SerializeField]
    private Text TXT_Timer_Counter;
    [SerializeField]
    private Image FillerIMG;
    internal bool check;

    void Start()
    {
        Inst = this;
    }

    /// <summary>
    /// With rejoin, startTimer is the seconds left out of endTimer, e.g. (25, 90) fills from 65
    /// toward 90 while counting 25 down. Without it, endTimer counts down and the fill starts at
    /// startTimer.
    /// </summary>
    internal void StartTimerAnim(float startTimer, float endTimer,bool rejoin)
    {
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
        TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
        InvokeRepeating("Time_Count", 1, 1);
    }
    void Update()
    {
        if (Timer_flag)
        {
           

            // The fill is Current over End and rises by speed per second; once past the end,
            // everything resets, including the count.
            if (Current_Ammount <= End_Ammount)
            {
                Current_Ammount += speed * Time.deltaTime;
                FillerIMG.fillAmount = (Current_Ammount / End_Ammount);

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
            TimerCountEndAmount--;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();

            // At ten seconds or less, once per start, the play labels hide and spin clip 4 plays.
            if (TimerCountEndAmount <= 10 && !check)
            {
                Lucky12_Manager.Inst.PLAY_LEBLE_HIDE(true);
                check = true;
                Lucky12_SoundManager.Inst.PlaySFX_SPIN(4);
            }

            // At exactly eleven, betting closes, and if no bet was placed and
            // GS.Inst.Last_10Sec_Bet is set, the board's current bets are sent.
            if (TimerCountEndAmount == 11)
            {
                Lucky12_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
            }
            if (TimerCountEndAmount ==11)
            {
                if (!Lucky12_Manager.Inst.BetPlaced)
                {
                    if (GS.Inst.Last_10Sec_Bet)
                    {
                        Lucky12_Manager.Inst.BET_SEND();
                    }
                    
                }
                
            }

        }
        else
        {
            TXT_Timer_Counter.text = 0.ToString();
            CancelInvoke("Time_Count");
        }
    }

    /// <summary>
    /// StartTimerAnim calls this first, so a restart never stacks a second Time_Count repeat.
    /// </summary>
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
