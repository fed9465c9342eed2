using UnityEngine;
using UnityEngine.UI;

public class Roullate_Mini_TimerHendler : MonoBehaviour
{
    public static Roullate_Mini_TimerHendler Inst;

    public bool Timer_flag = false;//If it is true, then it will start counting down and move the Fill Amount Image

    public float Current_Ammount;
    public float End_Ammount;

    public float TimerCountEndAmount;

    public float speed = 1f;//Speed of refilling the Fill Amount image

    [SerializeField] Text TXT_Timer_Counter; //This is the text to show the time count
    [SerializeField] Image FillerIMG;       //Reference to the Fill Image

    internal bool check;

    private void Start()
    {

        Inst = this;
    }
    internal void StartTimerAnim(float startTimer,float endTimer, bool rejoin)        // this is the function to start the bar 
    {
        reset_turn_timer();

        if (rejoin)
        {
            Current_Ammount = endTimer - startTimer;
            TimerCountEndAmount = startTimer;
            FillerIMG.fillAmount = (startTimer / endTimer);
        }
        else
        {

            TimerCountEndAmount = endTimer;
            Current_Ammount = startTimer;
        }
        End_Ammount = endTimer;
        Timer_flag = true;                                  // Set the boolean to true
        check = false;
        TXT_Timer_Counter.text = TimerCountEndAmount.ToString();

        InvokeRepeating("Time_Count", 1, 1);                // Calling the function that is counting down 
    }

    private void Update()                                   // This is called every frame
    {
        if (Timer_flag)                                     // if the bool is set to true 
        {
            if (Current_Ammount <= End_Ammount)             // we check sees that the amount fill our timer call 
            {                                               // then assign a new value to timer that we fill it 
                Current_Ammount += speed * Time.deltaTime;
                FillerIMG.fillAmount = Current_Ammount / End_Ammount;
            }
            else
            {
                reset_turn_timer();
            }
        }

    }
    void Time_Count()
    {        //We call this function to check so we can calculate the timer

        if (TimerCountEndAmount > 0)                    // so long as the timer count should be greater than zero reduce the time every second
        {
            TimerCountEndAmount--;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();    // assign value int to string 
          
            if (TimerCountEndAmount <= 10)
            {
                if (!check)
                {
                    check = true;
                    Roullate_Mini_SoundManager.Inst.PlaySFX_SPIN(5);
                }
                Roullate_Mini_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);
            }
        }
        else                                            //Otherwise set the timer to Zero and stop it from calling its self          
        {
            TXT_Timer_Counter.text = 0.ToString();
            CancelInvoke("Time_Count");
        }
    }

    public void reset_turn_timer()              //Just to reset the timer to Zero
    {
        CancelInvoke("Time_Count");             //Remove the Function "Time_Count" from being called
        TXT_Timer_Counter.text = 0.ToString();  //Reset the timers text to zero
        Timer_flag = false;                     //Reset boolean
        check = false;
        FillerIMG.fillAmount = 0.0f;            //Reset Fill Amount
        Current_Ammount = 0f;                   //Reset current amouth to 0
        TimerCountEndAmount = 0;
        End_Ammount = 0;
    }
}
