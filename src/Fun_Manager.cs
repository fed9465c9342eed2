/*
 * Runs one betting table whose result is a digit from 0 to 9: it sends game-info, auto-toggle,
 * bet, cancel, claim and close messages over the socket and applies the server's replies, which
 * set timers, balances, history and the spinner. The event variant is chosen by the current scene
 * name ("FunTarget", "FunTarget_New", or anything else). Clicks reach the number boxes in
 * AllBox_LIST through 2D raycasts in Update or through on-screen buttons. The flags CLICK_ACTION,
 * Take and BetPlaced decide which input is accepted, and DISABLE_BUTTON_AFTER_10SEC switches
 * CLICK_ACTION together with the betting buttons. The last sent bet is saved to PlayerPrefs as two
 * parallel JSON arrays, one of box indices and one of amounts, so JOIN_OLD_GAME can rebuild it
 * after a rejoin.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fun_Manager : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in Awake; if more than one instance wakes, the last one to wake is
    /// kept.
    /// </summary>
    public static Fun_Manager Inst;
    /// <summary>
    /// Compared with the number shown in TxtTotalBalance by CLICK_DOUBLE and CLICK_REPET; neither
    /// action runs when the balance is below it.
    /// </summary>
    public int Selected_Bet_Amount;

    /// <summary>
    /// Seconds from the server's "timer" field. In JOIN_OLD_GAME a value from 2 to 10 locks betting
    /// and a value above 10 unlocks it.
    /// </summary>
    internal int GameMainTimer;
    internal int GameSpinTimer;
    /// <summary>
    /// Counted down once per second by start_roundtimer and shown in TxtAdminText next to the
    /// server message.
    /// </summary>
    internal int RoundStartTimer;
    /// <summary>
    /// A digit as text, taken from "win_card" or from PlayerPrefs "lastWiningfun_Number". It must
    /// parse with int.Parse before it is passed to the spinner.
    /// </summary>
    internal string Win_Number;
    /// <summary>
    /// X_Value holds the "reward" text from START_SPIN. It must be integer text: "0" hides the
    /// reward image, and any other value loads the sprite at "XValues/" plus that text.
    /// </summary>
    public string GameID = "", X_Value;
    /// <summary>
    /// GameType_isBET is passed to the game-info request in Start. CLICK_ACTION gates all raycast
    /// clicks in Update.
    /// </summary>
    public bool GameType_isBET, CLICK_ACTION;
   
    public Button BTN_INFO, BTN_CENCEL_BET, BTN_CLEAR, BTN_REPET, BTN_DOUBLE, BTN_BET, BTN_TAKE;

    [SerializeField] private Fun_Spinner Spinner;
    [SerializeField] private Fun_TimerHendler TimerHendler;
    /// <summary>
    /// List order matters, because BET_SEND saves box positions in this list and JOIN_OLD_GAME
    /// indexes back into it. Reordering the list in the Inspector would put restored bets on
    /// different boxes.
    /// </summary>
    [SerializeField] private List<Fun_0To9_NumberHendler> AllBox_LIST;

    [SerializeField] private GameObject SpinX_Value_OBJ;
   

    [SerializeField] private Text Txt_CenterSpin_Number;
    public Animator TakeAnimator, SpinDimondAnimator;

    public Text TxtAdminText;
    [SerializeField] private Toggle Toggle_AC;
    [SerializeField] public Text TxtGameID, TxtTotalBalance, TxtWinChips, TxtPlayChips, Txt_DROW_TIME;

    [SerializeField] private GameObject Spinner_Circle;
    [SerializeField] private InputField InputTicket_Text;
    [SerializeField]
    private GameObject ClaimBox;
    string AdminMessage = "";
    /// <summary>
    /// Boxes that held a bet in the last send or restore; CLICK_REPET replays exactly these.
    /// </summary>
    [SerializeField] private List<Fun_0To9_NumberHendler> Last_BETBOX_LIST;
    public JSONObject Last_BetSelected_List = new JSONObject();
    public double TotalWin_Chips, TotalPlay_Chips;
    /// <summary>
    /// While Take is true, Update ignores clicks, BET_SEND and the clear, double, cancel and repeat
    /// actions do nothing, and TAKE clears the boxes.
    /// </summary>
    public bool Play_Plus, Take, BetPlaced;
    private bool Box_Blank;
    /// <summary>
    /// Resets the round state before Start sends its first socket request.
    /// </summary>
    private void Awake()
    {
        Inst = this;
        Win_Number = "";
        GameType_isBET = true;
        CLICK_ACTION = true;
        Play_Plus = true;
        BetPlaced = false;
        RoundStartTimer = 0;
        GameMainTimer = 0;
        GameSpinTimer = 0;
        GameID = "";
        X_Value = "0";
        Take = false;
        
    }

    void Start()
    {
        // Print_V decides whether the BET button is visible. The claim box is hidden in both
        // cases.
        if (GS.Inst.Print_V)
        {
            BTN_BET.gameObject.transform.localScale = Vector3.one;
            ClaimBox.transform.localScale = Vector3.zero;

        }
      else
        {

            BTN_BET.gameObject.transform.localScale = Vector3.zero;
            ClaimBox.transform.localScale = Vector3.zero;
        }
        // Requests the table state for the scene's variant, then reports the auto toggle, so the
        // server hears about both before any input.
        if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_INFO(GameType_isBET));
        }
        else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_INFO_TWO(GameType_isBET));

        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_INFO_THREE(GameType_isBET));

        }
        AC(Toggle_AC.isOn);
    }



    /// <summary>
    /// held is true once the left button has been released. A new press is only accepted while it
    /// is true, which stops one press from firing twice.
    /// </summary>
    private bool held = true;
    private float startTime;
    private float timer;
    /// <summary>
    /// Seconds the left button must stay down before the hovered box is clicked again on every
    /// frame.
    /// </summary>
    public float holdTime = 0.4f;


    /// <summary>
    /// Input is read only when clicks are allowed, Take is off and the game-info panel is scaled
    /// shut (x at or below 0). Example of the hold repeat: a press at Time.time 5.0 sets startTime
    /// and timer to 5.0; deltaTime is then added while the button is held, and after 0.4 s the box
    /// under the pointer is clicked again on each frame until release.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            held = true;
        }
        if (CLICK_ACTION && !Take && Fun_GameInfo.Inst.transform.localScale.x <= 0f)
        {
            if (Input.GetMouseButtonDown(0) && held)
            {
                startTime = Time.time;
                timer = startTime;
                held = false;
                // A raycast with a zero direction returns the collider under the pointer. Every
                // collider it can hit must carry a Fun_0To9_NumberHendler, or the GetComponent
                // call below yields null and the click throws.
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    Lucky12_SoundManager.Inst.PlaySFX(0);
                    // Any new chip placement clears the win display from the last round.
                    TxtWinChips.text = "0";
                    if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
                    {
                        BetOk_Anim.Play("BetOkAnim");
                    }
                    hit.collider.gameObject.GetComponent<Fun_0To9_NumberHendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                    // Editing the board disables Repeat so a replay cannot be stacked on top of a
                    // fresh bet.
                    if (BTN_REPET.interactable == true)
                    {
                        BTN_REPET.interactable = false;
                    }
                }
            }
            // Right click forwards to the box's right-click handler. The scan below then turns
            // Repeat back on only if every box's bet text is empty. Example: removing the last
            // chip leaves all texts "" and re-enables Repeat; if one box still shows "10", Repeat
            // stays off.
            if (Input.GetMouseButtonDown(1))
            {
                Box_Blank = true;
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    
                    Lucky12_SoundManager.Inst.PlaySFX(0);
                    if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
                    {
                        BetOk_Anim.Play("BetOkAnim");
                    }
                    hit.collider.gameObject.GetComponent<Fun_0To9_NumberHendler>().On_Click_Right_Mouse();
                    for (int i = 0; i < AllBox_LIST.Count; i++)
                    {
                        if (AllBox_LIST[i].Txt_MyBet.text!="")
                        {
                            Box_Blank = false;
                        }
                    }
                    if (Box_Blank)
                    {
                        BTN_REPET.interactable = true;

                    }
                    else
                    {
                        BTN_REPET.interactable = false;
                    }
                }
            }
            // Reached only after a press that this code accepted, because held stays false until
            // the button is released.
            if (Input.GetKey(KeyCode.Mouse0) && !held)
            {
                timer += Time.deltaTime;

                if (timer > startTime + holdTime)
                {
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (hit.collider != null)
                    {
                        Lucky12_SoundManager.Inst.PlaySFX(0);
                        if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
                        {
                            BetOk_Anim.Play("BetOkAnim");
                        }
                        hit.collider.gameObject.GetComponent<Fun_0To9_NumberHendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                        if (BTN_REPET.interactable == true)
                        {
                            BTN_REPET.interactable = false;
                        }
                    }
                }

            }
        }
    }


    /// <summary>
    /// Same effect as a left click on box index, and it also empties the ticket field. The index
    /// must be within AllBox_LIST.
    /// </summary>
    void ButtonPress_Action(int index)
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        InputTicket_Text.text = "";
        AllBox_LIST[index].ON_CLICK_LEFT_MOUSE_BUTTON();
        if (BTN_REPET.interactable == true)
        {
            BTN_REPET.interactable = false;
        }
    }

    /// <summary>
    /// Sends Toggle_AC.isOn, not the ac argument, to the scene's auto on/off event.
    /// </summary>
    public void AC(bool ac)
    {
        if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_AUTO_ON_OFF(Toggle_AC.isOn));

        }
        else if(GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_AUTO_ON_OFF_TWO(Toggle_AC.isOn));

        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_AUTO_ON_OFF_THREE(Toggle_AC.isOn));

        }
    }







    #region ----------------------ALL BUTTON METHODS---------------------
    /// <summary>
    /// The name does not limit this to a time: true enables and false disables raycast input and
    /// the clear, repeat, double, cancel and bet buttons. BTN_TAKE and BTN_INFO are left unchanged.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        CLICK_ACTION = Enable_Disable;
        BTN_CLEAR.interactable = Enable_Disable;
        BTN_REPET.interactable = Enable_Disable;
        BTN_DOUBLE.interactable = Enable_Disable;
        BTN_CENCEL_BET.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
    }
    public Sprite Bet_Sprit_Red, Bet_Sprit_Green;
    public Animator BetOk_Anim;

    /// <summary>
    /// Collects every box whose bet text is non-empty into card_details, keyed by the box's
    /// GameObject name, with the text parsed as an int (non-numeric text throws). Example: if the
    /// boxes at indices 2 and 5 show "10" and "20", card_details gets two fields, lastChipsfun_data
    /// becomes [2,5] and lastBetfun_data holds the two texts in the same order.
    /// </summary>
    public void BET_SEND()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {

            JSONObject Main_Data = new JSONObject();
            JSONObject details_Data = new JSONObject();
            JSONObject Card_Data = new JSONObject();


            JSONObject Last_betchips_data = new JSONObject();
            JSONObject last_bet_data = new JSONObject();

            // The previous bet record is dropped before the scan, so Repeat afterwards only covers
            // this send.
            Last_BETBOX_LIST.Clear();

            Last_betchips_data.Clear();
            last_bet_data.Clear();

            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                if (AllBox_LIST[i].Txt_MyBet.text != "")
                {
                    Card_Data.AddField(AllBox_LIST[i].name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                    AllBox_LIST[i].My_Last_BetValue = (AllBox_LIST[i].Txt_MyBet.text);
                    Last_BETBOX_LIST.Add(AllBox_LIST[i]);

                    Last_betchips_data.Add(i);
                    last_bet_data.Add(AllBox_LIST[i].Txt_MyBet.text);
                }
            }
            // When no box holds a bet, Card_Data still prints as "null"; nothing is sent, saved or
            // changed in that case.
            if (Card_Data.ToString() != "null")
            {
                if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
                {
                    Main_Data.AddField("en", "SINGLE_CHANCE_3D_ONE_PLACE_BET");
                }
                else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
                {
                    Main_Data.AddField("en", "SINGLE_CHANCE_3D_TWO_PLACE_BET");
                }
                else
                {
                    Main_Data.AddField("en", "SINGLE_CHANCE_3D_THREE_PLACE_BET");
                }

                // The server event also carries the user id and the current auto-toggle state,
                // read through CHECK_AC.
                Main_Data.AddField("_id", GS.Inst._userData.Id);
                details_Data.AddField("card_details", Card_Data);
                Main_Data.AddField("data", details_Data);
                Main_Data.AddField("AC", CHECK_AC());
                SocketHandler.Inst.SendData(Main_Data);

                // Saved after the send so that JOIN_OLD_GAME can rebuild the board from these keys
                // after a rejoin.
                PlayerPrefs.SetString("lastChipsfun_data", Last_betchips_data.ToString());
                PlayerPrefs.SetString("lastBetfun_data", last_bet_data.ToString());
                PlayerPrefs.SetString("lastWiningfun_Number", Win_Number);
                // With Print_V the board is wiped at once. Without it, the bet stays shown and
                // input is locked until a new round starts or the bet is cancelled.
                if (GS.Inst.Print_V)
                {
                    Clear_Old_Bet_List();
                }
                else
                {
                    BetPlaced = true;
                    DISABLE_BUTTON_AFTER_10SEC(false);
                }
                BTN_REPET.interactable = true;
                Play_Plus = false;
            }
        }
    }

    void Clear_Old_Bet_List()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }
    /// <summary>
    /// Also plays the click sound, so BET_SEND plays it twice.
    /// </summary>
    bool CHECK_AC()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        bool s = false;
        if (Toggle_AC.isOn)
        {
            s = true;
        }
        else
        {
            s = false;
        }
        return s;
    }

    #endregion

    #region ----------RESPONCE SET AFTER SOCKET DATA-----------



    /// <summary>
    /// Applies the full table state after joining. Win_Number comes from the saved preference when
    /// it exists, otherwise from "win_card". Balances are parsed next, then history, the spinner
    /// pose, the header texts, the phase timers and finally any saved bet rebuild.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();
        Take = false;
        // trim_char_arry strips the characters around each JSON value's text before it is compared
        // or parsed.
        string game_state = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        if (!Take)
        {
            if (!PlayerPrefs.HasKey("lastWiningfun_Number"))
            {
                Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
            else
            {
                Win_Number = PlayerPrefs.GetString("lastWiningfun_Number");
            }
        }
        else
        {
            Win_Number = PlayerPrefs.GetString("lastWiningfun_Number");
        }

        // The wallet, total stake and win fields must be numeric, or double.Parse throws and the
        // rest of the join is skipped.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));



        GameType_isBET = false;
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // A positive server-side stake counts as an already placed bet, except in Print_V mode.
        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
        {
            BetPlaced = true;
        }
        if (!Take)
        {
            Fun_History.Inst.SET_HISTO(data);
            // Takes element 9 of last_win_cards, so the array needs at least ten entries, and
            // keeps the text before the first '|'. Example: "4|x" gives "4", which sets the centre
            // number and rotates the spinner.
            string No = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
            SHOW_SPINED_VALUE(No);
            SET_SPIN_AT_START(No);
        }
        else if (PlayerPrefs.HasKey("LastHistfun_Data"))
        {
            JSONObject HistoryData = PlayerPrefs.GetString("LastHistfun_Data") != "null" ? new JSONObject(PlayerPrefs.GetString("LastHistfun_Data")) : data;
            string No = HistoryData.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
            SHOW_SPINED_VALUE(No);
            SET_SPIN_AT_START(No);
            Fun_History.Inst.SET_HISTO(HistoryData);
        }
        else
        {
            Fun_History.Inst.SET_HISTO(data);
            string No = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
            SHOW_SPINED_VALUE(No);
            SET_SPIN_AT_START(No);
        }
        
       


        Board_TEXT_DATA_SET();


        // In game_timer_start, a timer of 1 or less changes nothing. Example: 8 locks betting
        // including Cancel; 25 unlocks it. In either case the timer animation starts and Repeat is
        // disabled. In start_spin the spinner is started only when the remaining spin time is 0 or
        // less.
        switch (game_state)
        {
            case "game_timer_start":
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                if (GameMainTimer > 1)
                {
                    TxtPlayChips.text = "0";
                    if (GameMainTimer <= 10)
                    {
                        DISABLE_BUTTON_AFTER_10SEC(false);
                        BTN_CENCEL_BET.interactable = false;
                    }
                    else
                    {
                        DISABLE_BUTTON_AFTER_10SEC(true);
                        BTN_CENCEL_BET.interactable = true;
                    }
                    TimerHendler.StartTimerAnim(GameMainTimer, 60f, true);
                    BTN_REPET.interactable = false;
                }
                break;
            case "start_spin":
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                if (GameSpinTimer <= 0)
                {
                    Spinner.AutomaticStartSpinner(GameSpinTimer, int.Parse(Win_Number));
                }
                break;
            default:

                break;
        }
        

        #region ------TAKE MONEY SHOW---------
        if (Take)
        {
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;
            // The two saved arrays are read in parallel: element i of the chips array is an index
            // into AllBox_LIST, and element i of the bets array is its amount, with quotes
            // trimmed.
            if (PlayerPrefs.HasKey("lastChipsfun_data"))
            {
                JSONObject Last_JsonData = new JSONObject(PlayerPrefs.GetString("lastChipsfun_data"));
                JSONObject Last_betJsonData = new JSONObject(PlayerPrefs.GetString("lastBetfun_data"));
                Last_BETBOX_LIST.Clear();
                for (int i = 0; i < Last_JsonData.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(Last_JsonData[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = Last_betJsonData[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                }
                TxtPlayChips.text = "0";
                for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
                {
                    Last_BETBOX_LIST[i].REPET_LAST_BET_Start();
                }
                BTN_REPET.interactable = false;
            }
        }
        else
        {
            TakeAnimator.enabled = false;
            // When the server reports a stake this player placed, the saved bet is redrawn on the
            // board and locked, and only Repeat stays enabled.
            if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
            {

                if (PlayerPrefs.HasKey("lastChipsfun_data") && !GS.Inst.Print_V)
                {
                    
                        JSONObject Last_JsonData = new JSONObject(PlayerPrefs.GetString("lastChipsfun_data"));
                        JSONObject Last_betJsonData = new JSONObject(PlayerPrefs.GetString("lastBetfun_data"));
                        Last_BETBOX_LIST.Clear();
                        for (int i = 0; i < Last_JsonData.Count; i++)
                        {
                            Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(Last_JsonData[i].ToString())]);
                            Last_BETBOX_LIST[i].My_Last_BetValue = Last_betJsonData[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                        }
                        TxtPlayChips.text = "0";
                        for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
                        {
                            Last_BETBOX_LIST[i].REPET_LAST_BET_Start();
                        }
                        DISABLE_BUTTON_AFTER_10SEC(false);
                        BTN_REPET.interactable = true;
                    
                }
               
            }
           
        }
        #endregion
    }


    /// <summary>
    /// Writes the same two texts as Board_TEXT_DATA_SET.
    /// </summary>
    public void Board_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
    }
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
    }




    /// <summary>
    /// Sets the spinner circle's Z rotation for a digit string from "0" to "9". Any other string
    /// leaves the rotation as it was.
    /// </summary>
    public void SET_SPIN_AT_START(string no)
    {
        switch (no)
        {
            case "0":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0f, 322f);
                break;
            case "1":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0f, 0);
                 
                break;
            case "2":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0f, 35);
                break;
            case "3":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0f, 71);
                break;
            case "4":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0f, 109);
                break;
            case "5":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0f, 143);
                break;
            case "6":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0f, 180);
                break;
            case "7":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0f, 215);
                break;
            case "8":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0f, 251);
                break;
            case "9":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0f, 287);
                 break;
        }
    }

    #endregion

    #region ----------------JOIN TABLE UPDATE----------

    /// <summary>
    /// Opens the betting phase. The admin countdown is stopped and the congratulation panel closed
    /// first, then the timer animation runs from 0 to the server's timer. Unless Take is on, the
    /// boxes and the play total are cleared, and the betting buttons including Cancel are
    /// re-enabled.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data)
    {
        BetPlaced = false;
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(3);
        STOP_ROUND_TIMER();
        Fun_Congratulation.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0f, GameMainTimer, false);
        if (!Take)
        {
            CLEAR_FOR_NEW_ROUND();
            TxtPlayChips.text = "0";
            BetPlaced = false;
        }
        DISABLE_BUTTON_AFTER_10SEC(true);
        BTN_CENCEL_BET.interactable = true;
    }

    /// <summary>
    /// Stopping first ensures that only one start_roundtimer repetition exists. Example with time
    /// 3: the text shows "msg in 3", then "in 2" and "in 1" at one-second steps; at 0 the countdown
    /// stops and shows "Place your chips".
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;


        InvokeRepeating("start_roundtimer", 1f, 1f);
    }
    void start_roundtimer()
    {
        RoundStartTimer--;
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        if (RoundStartTimer <= 0)
        {
            TxtAdminText.text = "";
            RoundStartTimer = 0;
            AdminMessage = "";
            CancelInvoke("start_roundtimer");
            TxtAdminText.text = "Place your chips";
        }
    }
    /// <summary>
    /// Stops the countdown started by START_NEW_ROUND and blanks its message.
    /// </summary>
    void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }
 
    /// <summary>
    /// Hides the previous win box, then passes the spin duration and the winning digit to the
    /// spinner. "win_card" must be integer text.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        ClOSE_SPINED_VALUE();
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(1);
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Spinner.AutomaticStartSpinner(GameSpinTimer, int.Parse(Win_Number));
    }
    public void SHOW_SPINED_VALUE(string no)
    {
        Txt_CenterSpin_Number.text = no;
        // Resources.Load returns null when no sprite exists under "XValues/" with that name, which
        // leaves the image without a sprite.
        if (int.Parse(X_Value) != 0)
        {
            SpinX_Value_OBJ.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("XValues/" + X_Value);
            GS.Inst.iTween_Open(SpinX_Value_OBJ);
        }
        else
        {
            GS.Inst.iTween_Close(SpinX_Value_OBJ, 0.1f);
        }
    }
    public void ClOSE_SPINED_VALUE()
    {
        // Looks the box up by name on each call; GameObject.Find only returns an active object
        // named "WinValueBox".
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", iTween.EaseType.easeOutExpo));
    }
    #endregion

    #region ---------BUTTON ACTION------------
    /// <summary>
    /// The balance is read back from the displayed text, so that text must parse as a float.
    /// Example: balance "500" with Selected_Bet_Amount 100 passes and each box's IM_DOUBLE runs;
    /// balance "50" blocks the action.
    /// </summary>
    public void CLICK_DOUBLE()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
            {
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    AllBox_LIST[i].IM_DOUBLE();
                }
            }
        }
    }

    /// <summary>
    /// Clears the boards locally only; no socket message is sent, and Repeat becomes available
    /// again.
    /// </summary>
    public void CLICK_CLEAR()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            TxtPlayChips.text = "0";

            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                AllBox_LIST[i].IM_CLEAR();
            }
            BTN_REPET.interactable = true;
            Board_TEXT_DATA_SET();
        }
    }
    void CLEAR_FOR_NEW_ROUND()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    /// <summary>
    /// Sends the scene's cancel event and unlocks betting straight away, without waiting for a
    /// server reply. Unlike the other buttons it plays no click sound.
    /// </summary>
    public void CLICK_CENCEL_BET()
    {
        
        if (!Take)
        {
            if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CANCEL_BET_BUTTON());
            }
            else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))

            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CANCEL_BET_BUTTON_TWO());

            }
            else
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CANCEL_BET_BUTTON_THREE());

            }
            
            Play_Plus = true;
            BetPlaced = false;
            DISABLE_BUTTON_AFTER_10SEC (true);
        }
    }
    /// <summary>
    /// Replays the boxes recorded by the last BET_SEND or JOIN_OLD_GAME, under the same balance
    /// check as CLICK_DOUBLE, then disables Repeat until the board is cleared or sent again.
    /// </summary>
    public void CLICK_REPET()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
            {
                TxtPlayChips.text = "0";

                for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
                {
                    Last_BETBOX_LIST[i].REPET_LAST_BET();
                }
                BTN_REPET.interactable = false;
                BetPlaced = false;
            }
        }
    }
    /// <summary>
    /// Only acts while Take is true: it empties the boxes, stops the take animation, resets the
    /// button's look and re-enables Repeat.
    /// </summary>
    public void TAKE()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take)
        {
            CLEAR_FOR_NEW_ROUND();
            TakeAnimator.enabled = false;
            BTN_REPET.interactable = true;
            BTN_TAKE.transform.gameObject.GetComponent<Image>().color = Color.white;
            BTN_TAKE.transform.localScale = Vector3.one;
        }
    }


    #endregion

    #region ------------WINNING----------
    /// <summary>
    /// Updates the next draw time. Outside Take it also stores the round's winning digit and
    /// refreshes the history.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        
        if (!Take)
        {
            PlayerPrefs.SetString("lastWiningfun_Number", Win_Number);
            Fun_History.Inst.SET_HISTO(data);
        }
    }

    /// <summary>
    /// The win amount is shown even while Take is on; the congratulation panel and the saved
    /// winning digit are handled only outside Take.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data)
    {
        TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TxtWinChips.text = TotalWin_Chips.ToString();
        if (!Take)
        {
            Take = false;
            Fun_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());

            PlayerPrefs.SetString("lastWiningfun_Number", Win_Number);
            if (Take)
            {
                BTN_TAKE.interactable = true;
                TakeAnimator.enabled = true;
            }
        }
    }
    #endregion
    #region ----------TICKET----------
    /// <summary>
    /// A ticket is sent only when it has more than three characters. The loader is shown before the
    /// send, and JOIN_OLD_GAME stops it.
    /// </summary>
    public void TICKET_CLAIM()
    {

        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLAIM_ONE(InputTicket_Text.text));
            }
            else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLAIM_TWO(InputTicket_Text.text));

            }
            else
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLAIM_THREE(InputTicket_Text.text));

            }
        }
    }
    #endregion
    /// <summary>
    /// Clears the bet system and shows the loader before sending the scene's close event.
    /// </summary>
    public void CLOSE_GAME()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Fun_EventSystem.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        if (GS.Inst.GetCurrentScene.Equals("FunTarget"))
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLOSE_GAME());
        }
        else if (GS.Inst.GetCurrentScene.Equals("FunTarget_New"))
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLOSE_GAME_TWO());

        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLOSE_GAME_THREE());

        }
    }
}
