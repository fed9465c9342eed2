/*
 * Drives the home screen. On start it hides the loader and fills both history date ranges with
 * today. It plays the welcome video and audio once, then shows the user's name and balance and
 * wires named scene buttons to scene loads. It also checks the change-password form before sending
 * it through the socket, and requests and shows play history for the entered dates.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

public class HomeHendler : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start rather than Awake, so it stays null until this component's Start has run.
    /// </summary>
    public static HomeHendler Inst;
    
    /// <summary>
    /// Selects which welcome video and audio pair plays, the roulette pair when true and the
    /// diamond pair otherwise.
    /// </summary>
    public bool _Is_RouletteCasino;
    [SerializeField] private VideoPlayer WelCome_Roulette_Video , WelCome_Diamond_Video;
    [SerializeField] private AudioSource WelCome_Roulette_Audio , WelCome_Diamond_Audio; 
    [SerializeField] private Text TxtUserName;
    [SerializeField] private Text TxtTotalChips;

    public InputField Input_OldPass;
    public InputField Input_NewPass;
    public InputField Input_ConfPass;
    [SerializeField] private GameObject PassScreen;

    

    [SerializeField] private Text Txt_TotalPlay;
    [SerializeField] private Text Txt_Total_Win;
    [SerializeField] private Text Txt_Total_End;

    [SerializeField] private InputField F_Txt_Date;
    [SerializeField] private InputField F_Txt_Month;
    [SerializeField] private InputField F_Txt_Year;

    [SerializeField] private InputField T_Txt_Date;
    [SerializeField] private InputField T_Txt_Month;
    [SerializeField] private InputField T_Txt_Year;

    /// <summary>
    /// Today's date as dd-MM-yyyy, rewritten each time SET_DEFOULT_DATE runs.
    /// </summary>
    private string CurrentDate;

    private void Start()
    {
        Inst = this;

        PreeLoader.Inst.Stop_Loader();
        // Dates are filled first so a history request made straight away covers today.
        SET_DEFOULT_DATE();

        if (GS.Inst.WelconAnim)
        {
            // The GS flag is cleared before playing, so later loads of this scene skip the welcome
            // while GS keeps that value.
            GS.Inst.WelconAnim = false;
            if (_Is_RouletteCasino)
            {
                WelCome_Roulette_Video.Play();
                WelCome_Roulette_Audio.Play();
            }
            else
            {
                WelCome_Diamond_Video.Play();
                WelCome_Diamond_Audio.Play();
            }
            // Invoke finds the method by its name string, so renaming stop_welcomAnim breaks this
            // silently; the frame hides after 6 seconds.
            Invoke("stop_welcomAnim", 6);
        }
        else
            stop_welcomAnim();

        TxtUserName.text = "Name : " + GS.Inst._userData.Name;
        TxtTotalChips.text = "Balance : ₹" + GS.Inst._userData.TotalChips.ToString();

        // The withdraw panel shows the same balance, so Withdraw_Hendler.Inst must already be set
        // when this Start runs.
        Withdraw_Hendler.Inst.Txt_Withdraw_Balanch.text = "Balance : ₹" + GS.Inst._userData.TotalChips.ToString();

        // GameObject.Find only returns active objects, so each named button must exist and be
        // active now, or GetComponent is called on null and throws.
        GameObject.Find("BtnLuckyCard_16").GetComponent<Button>().onClick.AddListener(BTN_LuckyCard_16);
        GameObject.Find("BtnLuckyCard_12").GetComponent<Button>().onClick.AddListener(BTN_LuckyCard_12);
        GameObject.Find("BtnTripleChanse").GetComponent<Button>().onClick.AddListener(BTN_TripleChanse);
        GameObject.Find("BtnRoullate00").GetComponent<Button>().onClick.AddListener(BTN_Roullate);
        GameObject.Find("BtnRoullate0").GetComponent<Button>().onClick.AddListener(BTN_Roullate0);
        GameObject.Find("BtnSpintoWin").GetComponent<Button>().onClick.AddListener(BTN_SpinToWin);
        GameObject.Find("BtnRoullate_Mini").GetComponent<Button>().onClick.AddListener(BTN_Roullate_mini);
        GameObject.Find("BtnFunTarget").GetComponent<Button>().onClick.AddListener(BTN_Fun_target);
        GameObject.Find("BtnUnderBahar").GetComponent<Button>().onClick.AddListener(BTN_Under_Bahar);
        GameObject.Find("BtnEuropianRoullate").GetComponent<Button>().onClick.AddListener(BTN_EU_Roullate);
        GameObject.Find("BtnSorat").GetComponent<Button>().onClick.AddListener(BTN_SORAT);
        GameObject.Find("BtnLuckyCard_12_New").GetComponent<Button>().onClick.AddListener(BTN_LuckyCard_12_New);
        GameObject.Find("BtnLuckyCard_12_Coupen").GetComponent<Button>().onClick.AddListener(BTN_LuckyCard_12_Coupen);
        GameObject.Find("BtnFunTarget_New").GetComponent<Button>().onClick.AddListener(BTN_Fun_target_New);
        GameObject.Find("BtnFunTarget_Timer").GetComponent<Button>().onClick.AddListener(BTN_Fun_target_three);
        GameObject.Find("BtnSpintoWin_Coupen").GetComponent<Button>().onClick.AddListener(BTN_SpinToWin_Coupen);
        GameObject.Find("BtnGrandChanse").GetComponent<Button>().onClick.AddListener(BTN_SpinToWin_GrandChanse);
        GameObject.Find("BTN_Close").GetComponent<Button>().onClick.AddListener(BTN_Close);

    }

    /// <summary>
    /// Re-reads TotalChips from GS and refreshes both balance labels together so they never
    /// disagree.
    /// </summary>
    public void UPDATE_DASHBOARD_BALANCH()
    {
        TxtTotalChips.text = "Balance : ₹" + GS.Inst._userData.TotalChips.ToString();

        Withdraw_Hendler.Inst.Txt_Withdraw_Balanch.text = "Balance : ₹" + GS.Inst._userData.TotalChips.ToString();
    }

   


    /// <summary>
    /// Find only sees active objects, so this works once, while the welcome frame is still active.
    /// </summary>
    void stop_welcomAnim()
    {
        GameObject.Find("PlayWelcomVideoFrame").gameObject.SetActive(false);
    }
    /// <summary>
    /// Each button handler loads a scene by its build-settings index, so reordering scenes in the
    /// build changes which game opens.
    /// </summary>
    void BTN_LuckyCard_16()
    {
        SceneManager.LoadScene(4);
    }
    void BTN_LuckyCard_12()
    {
        SceneManager.LoadScene(5);
    }
    void BTN_LuckyCard_12_New()
    {
        SceneManager.LoadScene(14);
    }
    void BTN_LuckyCard_12_Coupen()
    {
        SceneManager.LoadScene(16);
    }
    void BTN_TripleChanse()
    {
        SceneManager.LoadScene(3);
    }
    void BTN_Roullate()
    {
        SceneManager.LoadScene(6);
    }
    void BTN_Roullate0()
    {
        SceneManager.LoadScene(7);
    }
    void BTN_SpinToWin()
    {
        SceneManager.LoadScene(8);
    }
    void BTN_SpinToWin_Coupen()
    {
        SceneManager.LoadScene(17);
    }
    void BTN_SpinToWin_GrandChanse()
    {
        SceneManager.LoadScene(18);
    }
    void BTN_Roullate_mini()
    {
        SceneManager.LoadScene(9);
    }
    void BTN_Fun_target()
    {
        SceneManager.LoadScene(10);
    }
    void BTN_Fun_target_New()
    {
        SceneManager.LoadScene(15);
    }
    void BTN_Fun_target_three()
    {
        SceneManager.LoadScene(19);
    }
    void BTN_Under_Bahar()
    {
        SceneManager.LoadScene(11);
    }
    void BTN_EU_Roullate()
    {
        SceneManager.LoadScene(12);
    }
    void BTN_SORAT()
    {
        SceneManager.LoadScene(13);
    }
    void BTN_Matka()
    {
        Application.OpenURL("https://matka.example");
    }
    /// <summary>
    /// Also wired in Start to the object named BTN_Close; Application.Quit does nothing in the
    /// editor.
    /// </summary>
    public void BTN_Close()
    {
        Application.Quit();
    }

    //Change Password 
    public void Open_ChangePass_SC()
    {
        Input_OldPass.text = "";
        Input_NewPass.text = "";
        Input_ConfPass.text = "";

        // The panel is shown and hidden by scaling between one and zero, so its GameObject stays
        // active throughout.
        PassScreen.transform.localScale = Vector3.one;
    }
    public void Close_Changepass_SC()
    {
        Input_OldPass.text = "";
        Input_NewPass.text = "";
        Input_ConfPass.text = "";

        PassScreen.transform.localScale = Vector3.zero;
    }
    /// <summary>
    /// Checks run in order: the current password must be at least 4 characters, then new and
    /// confirm must both be non-empty, then they must match. Only then is the loader shown and the
    /// request sent. For example, a current password "abc" of length 3 stops at the first check.
    /// </summary>
    public void Btn_ChangePassword()
    {
        if (Input_OldPass.text != "" && Input_OldPass.text.Length > 3)
        {
            if(Input_NewPass.text != "" && Input_ConfPass.text != "")
            {
                if(Input_NewPass.text == Input_ConfPass.text)
                {
                    PreeLoader.Inst.Show();
                    SocketHandler.Inst.SendData(SocketEventManager.Inst.ResetPassword(Input_OldPass.text, Input_NewPass.text));
                }
                else
                {
                    CommenMSG.Inst.MSG("RESET PASSWORD ERROR", "New password and confirm password not match.!");
                }
            }
            else
            {
                CommenMSG.Inst.MSG("RESET PASSWORD ERROR", "Please enter new or confirm password.!");
            }
        }
        else
        {
            CommenMSG.Inst.MSG("RESET PASSWORD ERROR", "Please enter your current password.!");
        }

    }

    // User History
    public void SET_HOME_HISTORY_DATA(JSONObject data)
    {
        // Only the first game_lists entry is read. ToString gives each value's JSON text, which is
        // trimmed of the characters in Casino_Config.Inst.trim_char_arry. An empty list shows
        // zeros.
        if(data.GetField("game_lists").Count > 0)
        {
            Txt_TotalPlay.text = data.GetField("game_lists")[0].GetField("play_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
            Txt_Total_Win.text = data.GetField("game_lists")[0].GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
            Txt_Total_End.text = data.GetField("game_lists")[0].GetField("end_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }
        else
        {
            Txt_TotalPlay.text = "0";
            Txt_Total_Win.text = "0";
            Txt_Total_End.text = "0";
        }
    }
    /// <summary>
    /// Sends the date fields exactly as typed, joined as day/month/year, with no check that they
    /// form a valid date.
    /// </summary>
    public void Open_History()
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.GAME_HISTORY(From_Date(), To_Date()));
    }
    public void Btn_Close_History()
    {
        GS.Inst.iTween_Close(GameObject.Find("History").gameObject, 0.3f);

        // Closing resets both ranges to today, so the next opening starts fresh.
        SET_DEFOULT_DATE();
    }
    void SET_DEFOULT_DATE()
    {
        System.DateTime dateTime = System.DateTime.Now;
        // The '-' in the custom format is a literal, so the split below always yields day, month
        // and year with leading zeros.
        CurrentDate = dateTime.ToString("dd-MM-yyyy");
        Debug.Log("Current DATE :" + CurrentDate);

        string[] splitArray = CurrentDate.Split(char.Parse("-"));
        string CurrentDay = splitArray[0];  
        string CurrentMonth = splitArray[1];
        string CurrentYeas = splitArray[2]; 
        F_Txt_Date.text = CurrentDay;
        F_Txt_Month.text = CurrentMonth;
        F_Txt_Year.text = CurrentYeas;

        // From and To start equal, giving a single-day range.
        T_Txt_Date.text = CurrentDay;
        T_Txt_Month.text = CurrentMonth;
        T_Txt_Year.text = CurrentYeas;
    }

    string From_Date()
        {           
            return F_Txt_Date.text + "/" + F_Txt_Month.text + "/" + F_Txt_Year.text;
        }
    string To_Date()
        {         
            return T_Txt_Date.text + "/" + T_Txt_Month.text + "/" + T_Txt_Year.text;
        }

}
