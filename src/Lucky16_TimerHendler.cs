/*
 * Drives the turn countdown. Update grows a radial fill each frame, while InvokeRepeating ticks a
 * text counter once per second. StartTimerAnim resets state, sets the fill start and the counter,
 * then starts ticking. At 11 remaining, bets may be auto-sent; from 10 down, the play label is
 * hidden, a spin sound plays once and buttons are disabled through Lucky16_Manager.
 * reset_turn_timer cancels ticking and zeroes everything.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lucky16_TimerHendler : MonoBehaviour
{
    public static Lucky16_TimerHendler Inst;
    public bool Timer_flag;
    public float Current_Ammount;
    public float End_Ammount;
    public float TimerCountEndAmount;
    internal bool check;
    [SerializeField] private Text TXT_Timer_Counter;
    [SerializeField] private Image FillerIMG;
    public float speed = 1;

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
            // Rejoining with startTimer 20 and endTimer 30 starts the fill value at 10 of 30 while
            // the counter shows 20.
            this.Current_Ammount = endTimer - startTimer;
            this.TimerCountEndAmount = startTimer;

            FillerIMG.fillAmount = startTimer / endTimer;
        }
        else
        {
            // On a fresh start the fill counts up from startTimer while the counter counts down
            // from endTimer.
            this.TimerCountEndAmount = endTimer;
            this.Current_Ammount = startTimer;
        }
        this.End_Ammount = endTimer;
        Timer_flag = true;
        check = false;
        TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
        // The first tick comes one second after the start.
        InvokeRepeating("Time_Count", 1f, 1f);
    }


 

    // Update is called once per frame
    void Update()
    {
        if (Timer_flag)
        {
            if (Current_Ammount <= End_Ammount)
            {
                // With speed 1 the fill advances one unit per second, in step with the counter.
                Current_Ammount += speed * Time.deltaTime;
                FillerIMG.fillAmount = Current_Ammount / End_Ammount;
            }
            else
            {
                // Once the fill passes End_Ammount the whole timer resets, which also zeroes the
                // counter and cancels ticking.
                reset_turn_timer();
            }
        }
    }

    void Time_Count()
    {
        
        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount = TimerCountEndAmount - 1;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
            if (TimerCountEndAmount <= 10)
            {
                // check limits the label hide and the spin sound to the first tick at or below 10.
                if (!check)
                {
                    Lucky16_Manager.Inst.PLAY_LEBLE_HIDE(true);
                    check = true;
                    Lucky16_SoundManager.Inst.PlaySFX_SPIN(4);
                }
                Lucky16_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
                
            }
            // Float equality holds here only if the counter started at a whole number; this fires
            // one tick before the 10-or-less branch.
            if (TimerCountEndAmount == 10 + 1)
            {
                if (!Lucky16_Manager.Inst.BetPlaced)
                {
                    if (GS.Inst.Last_10Sec_Bet)
                    {
                        Lucky16_Manager.Inst.BET_SEND();
                    }
                }
            }
        }
        else
        {
             
            // At zero the counter text stops, but Update keeps filling until End_Ammount.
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
        FillerIMG.fillAmount = 0f;
        Current_Ammount = 0;
        TimerCountEndAmount = 0;
        End_Ammount = 0;
    }
}
