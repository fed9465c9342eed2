/*
 * Runs a turn timer as two displays that share one reset. Update grows the fill image continuously
 * by speed per second until Current_Ammount passes End_Ammount. Time_Count, invoked once a second,
 * counts the text down and from 10 plays a sound once and calls EU_Manager to disable buttons.
 * reset_turn_timer clears both displays and the repeat. Either path reaching its end calls or
 * matches that reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class EU_TimerHendler : MonoBehaviour
{
    public static EU_TimerHendler Inst;

    public bool Timer_flag;
    public float Current_Ammount;
    public float End_Ammount;
    public float TimerCountEndAmount;
    public float speed = 1.0f;
    [SerializeField] Text TXT_Timer_Counter;
    [SerializeField] Image FillerIMG;
    internal bool check = false;

    void Start()
    {
        Inst = this;
    }
    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {

        // Cancelling first stops an earlier InvokeRepeating. Without it, two repeats would count
        // down twice per second.
        reset_turn_timer();

        if (rejoin)
        {
            // On rejoin, startTimer is the count shown and endTimer minus startTimer is the fill
            // already elapsed. For example, 20 of 30 gives a fill position of 10 and a counter of
            // 20.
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

        InvokeRepeating("Time_Count", 1f, 1f);
    }
    void Update()
    {
        if (Timer_flag)
        {
            // Once the fill passes its end, the reset also stops the text countdown and sets it to
            // 0.
            if (Current_Ammount <= End_Ammount)
            {

                Current_Ammount += speed * Time.deltaTime;

                FillerIMG.fillAmount = Current_Ammount / End_Ammount;
                float coverAmount = FillerIMG.fillAmount;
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
            // The check flag limits the sound to one play per run, while the disable call repeats
            // on every tick from 10 down to 1.
            if (TimerCountEndAmount <= 10)
            {
                if (!check)
                {
                    check = true;
                    Roullate_0_SoundManager.Inst.PlaySFX_SPIN(5);
                     
                }
                EU_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
            }
        }
        else
        {
            // At zero the label shows 0 and the repeat stops itself.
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
        FillerIMG.fillAmount = 0;
        Current_Ammount = 0;
        TimerCountEndAmount = 0;
        End_Ammount = 0;
    }

}
