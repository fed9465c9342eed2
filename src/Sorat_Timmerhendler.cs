/*
 * Counts down once per second on screen through Time_Count, started by StartTimerAnim after a full
 * reset. Near the end it locks bets through Sorat_Manager, plays a spin sound once and may
 * auto-send a bet. Update advances Current_Ammount by speed per second and calls reset_turn_timer
 * once it passes End_Ammount, which also stops the countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sorat_Timmerhendler : MonoBehaviour
{
    #region SINGLTON
    public static Sorat_Timmerhendler Inst;
    #endregion

    public bool Timer_flag = false;

    public float Current_Ammount = 0;
    public float End_Ammount = 0;

    public float speed = 1;

    public float TimerCountEndAmount = 0;

    [SerializeField]
    private Text TXT_Timer_Counter;

    internal  bool check =false;
    void Start()
    {
        Inst = this;

    }
    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {
        reset_turn_timer();
        // On rejoin, startTimer is the count to show and Current_Ammount starts at the gap; for
        // example, startTimer 20 and endTimer 60 show 20 and set Current_Ammount to 40, so at
        // speed 1 Update resets after about 20 s.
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
        TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
        InvokeRepeating("Time_Count", 1f, 1f);
    }

    // Update is called once per frame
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
                reset_turn_timer();
            }
        }

    }

    private void Time_Count()
    {

        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount -= 1;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
            // From 10 down, betting buttons are disabled on each tick, and check lets the sound
            // play only once per countdown.
            if(TimerCountEndAmount <= 10)
            {
                Sorat_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
                if(!check){
                    check =true;
                       Lucky12_SoundManager.Inst.PlaySFX_SPIN(4);
                }
            }
            // At exactly 11, if no bet is placed yet and GS's Last_10Sec_Bet flag is set, the bet
            // is sent one tick before the lockout at 10.
            if(TimerCountEndAmount == 11 && !Sorat_Manager.Inst.BetPlaced && GS.Inst.Last_10Sec_Bet)
            {
             
                    Sorat_Manager.Inst.BET_SEND();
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
        check =false;
        Current_Ammount = 0;
        TimerCountEndAmount = 0;
        End_Ammount = 0;
    }




}
