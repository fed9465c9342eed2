/*
 * Drives a round countdown. A fill image grows in Update while a once-per-second InvokeRepeating
 * lowers a whole-second counter. StartTimerAnim resets everything first, which cancels any earlier
 * repeat, then seeds both values for a fresh or rejoined round. When 10 seconds remain, it plays a
 * spin clip once and tells Roullate_0_Manager to disable buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class Roullate_0_TimerHendler : MonoBehaviour
{
    public static Roullate_0_TimerHendler Inst;

    [SerializeField] Text TXT_Timer_Counter;
    [SerializeField] Image FillerIMG;
    public bool Timer_flag;
    public float Current_Ammount, End_Ammount, TimerCountEndAmount;
    public float speed = 1.0f;
    internal bool check = false;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    internal void StartTimerAnim(float startTimer,float endTimer,bool rejoin)
    {
        reset_turn_timer();
        if (rejoin)
        {
            // Rejoin example: startTimer 20 and endTimer 60 give a fill position of 40 and a
            // counter starting at 20.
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

        InvokeRepeating("Time_Count", 1, 1);//called again and again every 1 second.Start after 1 seconds.
    }

    // Update is called once per frame
    void Update()
    {
        if (Timer_flag)
        {
            // Fill rises by speed units per second. At speed 1 with End 60 and a start of 0, it
            // passes End after about 60 seconds, and reset_turn_timer then clears both the fill
            // and the counter.
            if (Current_Ammount <= End_Ammount)
            {
                Current_Ammount = Current_Ammount + (speed * Time.deltaTime);
                FillerIMG.fillAmount = (Current_Ammount / End_Ammount);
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
            TimerCountEndAmount--;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
            // check limits the clip to once per start. The button call repeats on every tick as
            // the counter goes from 10 down to 0.
            if(TimerCountEndAmount <=10)
            {
                if(!check)
                {
                    check = true;
                    Roullate_0_SoundManager.Inst.PlaySFX_SPIN(5);
                }
               
                Roullate_0_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
            }           
        }
        else
        {
            TXT_Timer_Counter.text = "0";
            CancelInvoke("Time_Count");            
        }
    }


    /// <summary>
    /// Also serves as the stop path. It cancels the repeat and zeroes every value, so both Update
    /// and Time_Count go idle.
    /// </summary>
    public void reset_turn_timer()
    {
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = "0";

        Timer_flag = false;
        check = false;
        FillerIMG.fillAmount = 0.0f;
        Current_Ammount = 0.0f;
        TimerCountEndAmount = 0f;
        End_Ammount = 0f;
    }
}
