/*
 * Runs a spin-to-win betting table. Mouse clicks on board boxes become bets, and bets and settings
 * are sent over the socket. Server messages for joining, round countdown, main timer, spin and win
 * set shared state such as Win_Number, X_Value, GameID and the chip totals, which the board, timer
 * and spinner components then show. CLICK_ACTION and Take gate all board input, and
 * DISABLE_BUTTON_AFTER_10SEC switches CLICK_ACTION together with the betting buttons. The last bet
 * is kept in Last_BETBOX_LIST and in PlayerPrefs, so the repeat button and a rejoin can replay it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class Spintowin_Manager_Coupen : MonoBehaviour
{
    /// <summary>
    /// Singleton handle assigned in Awake. Other components reach this manager only through it, so
    /// there must be one instance in the scene.
    /// </summary>
    public static Spintowin_Manager_Coupen Inst;

    /// <summary>
    /// Compared with the displayed balance before doubling or repeating. Both actions are refused
    /// when the balance is below this value.
    /// </summary>
    public int Selected_Bet_Amount = 0;//BET CHIP AMOUNT

    /// <summary>
    /// Seconds received from the server for the betting phase and the spin phase. Each new timer
    /// message overwrites them.
    /// </summary>
    internal int GameMainTimer = 0, GameSpinTimer = 0;
    /// <summary>
    /// Winning card string from the server. It is passed to the spinner, stored in PlayerPrefs
    /// after a bet or a win, and stays empty until a join or spin message arrives.
    /// </summary>
    internal string Win_Number = "";

    /// <summary>
    /// Countdown value behind the admin message. It is decreased once a second by start_roundtimer.
    /// </summary>
    internal int RoundStartTimer = 0;

    /// <summary>
    /// Reward value from the server, kept as a string. SHOW_SPINED_VALUE parses it as an integer
    /// and uses it as a Resources sprite name, so it must hold digits only.
    /// </summary>
    public string X_Value = "0";

    /// <summary>
    /// Sent with the game-info request in Start. JOIN_OLD_GAME sets it to false.
    /// </summary>
    public bool GameType_isBET = true;
  
    /// <summary>
    /// Master switch for board clicks in Update. DISABLE_BUTTON_AFTER_10SEC sets it together with
    /// the betting buttons.
    /// </summary>
    public bool CLICK_ACTION = true;


    public Button BTN_INFO;
    public Button BTN_CLEAR;
    public Button BTN_REPET;
    public Button BTN_DOUBLE;
    public Button BTN_BET;
    public Button BTN_TAKE;
  
    [Header("SpinMe!")]
    [SerializeField] Spintowin_Spinner_Coupen Spinner;
    [SerializeField] SpinToWIn_NewSpinner_Coupen Spinner_New;
    [SerializeField] Spintowin_TimerHendler_Coupen TimerHendler;

    /// <summary>
    /// Every bet box on the board. A box's index in this list is what gets saved to PlayerPrefs and
    /// later used to find the box again.
    /// </summary>
    [SerializeField] List<_0To9_NumberHendler_Coupen> AllBox_LIST = new List<_0To9_NumberHendler_Coupen>();

    [SerializeField] GameObject SpinX_Value_OBJ;

    [SerializeField] Text Txt_CenterSpin_Number;

    [SerializeField] InputField InputTicket_Text;
    [SerializeField] GameObject ClaimBox;

  
    [SerializeField] Toggle Toggle_AC;
    [SerializeField] Toggle Toggle_P;

    public Animator TakeAnimator;
    public Text TxtAdminText;

    [Header("Top&Bottom Text")]
    [SerializeField] public Text TxtGameID;
    [SerializeField] public Text TxtTotalBalance;
    [SerializeField] public Text TxtWinChips;
    [SerializeField] public Text TxtPlayChips;
    [SerializeField] public Text Txt_DROW_TIME;
    [SerializeField] public Text TXT_USERNAME;
    [SerializeField] public Text Txt_SPIN_DROW_TIME;
    [SerializeField] public Text TxtGameID_Box2;


    [Header("---Repet System Temp data")]
    [SerializeField]
    GameObject Spinner_Circle;
    [SerializeField]
    List<_0To9_NumberHendler_Coupen> Last_BETBOX_LIST = new List<_0To9_NumberHendler_Coupen>();

   
    /// <summary>
    /// Boxes that an "Even" collider bets on as a group. The "Odd" collider uses the list below in
    /// the same way.
    /// </summary>
    [SerializeField] List<_0To9_NumberHendler_Coupen> EVEN_BETBOX_LIST = new List<_0To9_NumberHendler_Coupen>();
    [SerializeField] List<_0To9_NumberHendler_Coupen> ODD_BETBOX_LIST = new List<_0To9_NumberHendler_Coupen>();



    #region DATA
    /// <summary>
    /// Win and stake totals, filled from server payloads. TotalPlay_Chips above zero on join means
    /// a bet already exists for the running round.
    /// </summary>
    public double TotalWin_Chips = 0, TotalPlay_Chips = 0;
   
    public bool Play_Plus = true;
    public bool Take = false;
    public bool BetPlaced = false;
    #endregion

    private float startTime;
    private float timer;
    /// <summary>
    /// Set by the right-click handler to true when every box's bet text is empty.
    /// </summary>
    private bool Box_Blank;

    public string GameID = "";
    /// <summary>
    /// Message shown with the round countdown. Cleared whenever that countdown stops.
    /// </summary>
    string AdminMessage = "";

    /// <summary>
    /// Resets the round and input state to defaults and publishes Inst before any Start runs.
    /// </summary>
    void Awake()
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


        // The bet button is shown only when GS.Inst.Print_V is true. The claim box is hidden in
        // both cases.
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



        // Asks the server for the current game state. The reply is expected to reach
        // JOIN_OLD_GAME.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_INFO_Coupen(GameType_isBET));

        //>>>>>>>>>>>  AC ON/OFF    
        if (!PlayerPrefs.HasKey("acDUS"))
        {
            // With no saved auto setting, the toggle's default state is sent to the server. A
            // saved setting only restores the toggle here and is not sent.
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_AUTO_ON_OFF_Coupen(Toggle_AC.isOn));
        }
        else
        {
            if (PlayerPrefs.GetInt("acDUS").Equals(1))
            {
                Toggle_AC.isOn = true;
            }
            else
            {
                Toggle_AC.isOn = false;
            }
        }

        //>>>>>>>>>>>  Print Voice ON/OFF . . . 
        if (!PlayerPrefs.HasKey("printV10"))
        {
            // The print/voice toggle defaults to on when nothing has been saved.
            Toggle_P.isOn = true;
        }
        else
        {
            if (PlayerPrefs.GetInt("printV10").Equals(1))
            {
                Toggle_P.isOn = true;
            }
            else
            {
                Toggle_P.isOn = false;
            }
        }
    }


    /// <summary>
    /// Handles three board gestures each frame: a left click, a right click, and a held left button
    /// that keeps repeating left clicks.
    /// </summary>
    private void Update()
    {
        // Re-arms the left-click branch. A new press is accepted only after the previous one has
        // been released.
        if (Input.GetMouseButtonUp(0))
        {
            held = true;
        }

        Txt_SPIN_DROW_TIME.text = System.DateTime.Now.ToString();

        // Board input is accepted only while clicks are enabled, no take is pending, and the game
        // info window is scaled to zero on x.
        if (CLICK_ACTION && !Take && ((Spintowin_GameInfo_Coupen.Inst.transform.localScale.x) <= 0))//if Game Info Window close
        {
            //---1.1--- Left Mouse Button Click  
            if (Input.GetMouseButtonDown(0) && held)
            {
                startTime = Time.time;
                timer = startTime;
                held = false;
                // A ray with zero direction at the world point under the cursor finds the 2D
                // collider under the mouse. A hit that is not named Even or Odd must carry an
                // _0To9_NumberHendler_Coupen.
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
                    //----
                    TxtWinChips.text = "WIN : ₹0";

                    if (hit.collider.gameObject.name.Equals("Even") || hit.collider.gameObject.name.Equals("Odd"))
                    {
                        ODD_EVEN(hit.collider.gameObject.name, "LMB");
                    }
                    else
                    {
                        hit.collider.gameObject.GetComponent<_0To9_NumberHendler_Coupen>().ON_CLICK_LEFT_MOUSE_BUTTON();
                    }
                    //----
                    if (BTN_REPET.interactable)
                    {
                        // Adding a bet by hand turns off repeat, so the previous bet cannot be
                        // stacked on top of the new one.
                        BTN_REPET.interactable = false;
                    }
                }
            }

            //---1.2--- Right Mouse Button Click
            if (Input.GetMouseButtonDown(1))
            {
                // Starts out assuming the board is empty. Any box with bet text in the scan below
                // clears the flag.
                Box_Blank = true;
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
                    //---
                    if (hit.collider.gameObject.name.Equals("Even") || hit.collider.gameObject.name.Equals("Odd"))
                    {
                        // Any action string other than "LMB" makes ODD_EVEN use right-click
                        // behaviour, so "ORM" removes bets.
                        ODD_EVEN(hit.collider.gameObject.name, "ORM");
                    }
                    else
                    {
                        hit.collider.gameObject.GetComponent<_0To9_NumberHendler_Coupen>().On_Click_Right_Mouse();
                    }
                    //---
                    for (int i = 0; i < AllBox_LIST.Count; i++)
                    {
                        if (AllBox_LIST[i].Txt_MyBet.text != "")
                        {
                            Box_Blank = false;
                        }
                    }
                    // Repeat becomes available again only when the right click has emptied every
                    // box.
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

            //---1.3--- Left Mouse Hold Button
            if (Input.GetKey(KeyCode.Mouse0) && !held)
            { 
                //Hold LAFT Mouse Button 
                timer += Time.deltaTime;
                // timer starts equal to startTime and only grows by deltaTime, so this tests
                // whether the button has been held longer than holdTime. At 60 fps and 0.4 s that
                // is about 25 frames, after which a left click fires every frame.
                if (timer > startTime + holdTime)
                {
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (hit.collider != null)
                    {
                        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
                        //----
                        if (hit.collider.gameObject.name.Equals("Even") || hit.collider.gameObject.name.Equals("Odd"))
                        {
                          ODD_EVEN(hit.collider.gameObject.name, "LMB");
                        }
                        else
                        {
                            hit.collider.gameObject.GetComponent<_0To9_NumberHendler_Coupen>().ON_CLICK_LEFT_MOUSE_BUTTON();
                        }

                        if (BTN_REPET.interactable)
                        {
                            BTN_REPET.interactable = false;
                        }
                    }
                }
            }

            //---1.4--- Mouse Press Up 
        }
   

    }
    #region SideMenu_ON_OFF_VALUE_SAVE
    /// <summary>
    /// Saves the print toggle as 1 or 0 under "printV10". Start reads it back from there.
    /// </summary>
    public void Print_ON_OFF(Toggle p)
    {
        if (p.isOn)
        {
            PlayerPrefs.SetInt("printV10", 1);
        }
        else
        {
            PlayerPrefs.SetInt("printV10", 0);
        }
    }
   

    /// <summary>
    /// The argument is not read. The saved value and the message both come from Toggle_AC.isOn,
    /// which is stored under "acDUS" and sent to the server.
    /// </summary>
    public void AC(bool ac)
    {

        if (Toggle_AC.isOn)
        {
            PlayerPrefs.SetInt("acDUS", 1);
        }
        else
        {
            PlayerPrefs.SetInt("acDUS", 0);
        }

        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_AUTO_ON_OFF_Coupen(Toggle_AC.isOn));
    }
    #endregion
    #region CLICK EVENT
    /// <summary>
    /// Locks or unlocks board clicks and the clear, repeat, double and bet buttons together.
    /// Callers that want repeat enabled afterwards must set it after this call.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        CLICK_ACTION = Enable_Disable;
        BTN_CLEAR.interactable = Enable_Disable;
        BTN_REPET.interactable = Enable_Disable;
        BTN_DOUBLE.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
    }
    /// <summary>
    /// Sends the current board as one bet message and saves it for repeat and rejoin. Nothing
    /// happens while a take is pending.
    /// </summary>
    public void BET_SEND()
    {

        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);

        if (!Take)
        {
            JSONObject JOIN_DATA_MAIN_OBJ  = new JSONObject();
            JSONObject DataObject = new JSONObject();
            JSONObject card_details = new JSONObject();
            JSONObject Chips_Name = new JSONObject();
            JSONObject Chips_Amount =new JSONObject();

            Last_BETBOX_LIST.Clear();

            Chips_Name.Clear();
            Chips_Amount.Clear();

            // For example, if box 2 holds "10" and box 7 holds "50", card_details gets two fields
            // keyed by those boxes' object names. Chips_Name becomes [2,7] and Chips_Amount
            // becomes ["10","50"].
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                if (AllBox_LIST[i].Txt_MyBet.text != "")
                {
                    // The bet text must parse as an int, otherwise int.Parse throws before
                    // anything is sent.
                    card_details.AddField(AllBox_LIST[i].name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                    AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                    Last_BETBOX_LIST.Add(AllBox_LIST[i]);

                    Chips_Name.Add(i);
                    Chips_Amount.Add(AllBox_LIST[i].Txt_MyBet.text);
                }
            }

            // card_details stays at its unfilled "null" text when no box had a bet. In that case
            // no message is sent and the saved last bet is left unchanged.
            if (card_details.ToString() != "null")
            {
                JOIN_DATA_MAIN_OBJ.AddField("en", "SINGLE_CHANCE_TWO_PLACE_BET");
                JOIN_DATA_MAIN_OBJ.AddField("_id", GS.Inst._userData.Id);

                DataObject.AddField("card_details", card_details);

                JOIN_DATA_MAIN_OBJ.AddField("data", DataObject);
                // The auto flag is read from the toggle at send time.
                JOIN_DATA_MAIN_OBJ.AddField("AC", CHECK_AC());

                SocketHandler.Inst.SendData(JOIN_DATA_MAIN_OBJ);

               // Last bet data Save for repet use when game start
                PlayerPrefs.SetString("lastChipsSTW_data", Chips_Name.ToString());
                // Box indices and amounts are saved as two parallel JSON arrays. JOIN_OLD_GAME
                // rebuilds the bet by pairing them by position.
                PlayerPrefs.SetString("lastBetSTW_data", Chips_Amount.ToString());
                PlayerPrefs.SetString("lastWiningSTW_Number", Win_Number);

                // In print mode the board is cleared right after sending. Otherwise the bet stays
                // on the board and the controls lock until the next main timer.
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
    /// Returns Toggle_AC.isOn and also plays the click sound, so each bet send plays it twice.
    /// </summary>
    bool CHECK_AC()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        bool ACON = false;
        if (Toggle_AC.isOn)
        {
            ACON = true;
        }
        else
        {
            ACON = false;
        }
        return ACON;
    }



    #endregion

    #region Join Game Or Automatic Start Game
    /// <summary>
    /// Restores the table from a join payload: wallet and totals, history, spinner position, the
    /// phase given by game_state, and, if a bet already exists, the saved bet on the board.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();


        Take = false;

        // Every server string is trimmed with Casino_Config's character set before it is compared
        // or parsed. The numeric fields must then parse, or the join stops with an exception.
        string GameRunMode = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        if (Take == false || !PlayerPrefs.HasKey("lastWiningSTW_Number"))
        {
            Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }
        else
        {
            Win_Number = PlayerPrefs.GetString("lastWiningSTW_Number");
        }
       


        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));

        GameType_isBET = false;

        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        // A stake already recorded on the server for this round marks the bet as placed.
        if (TotalPlay_Chips >0)
        {
            BetPlaced = true;
        }





        if (Take == false || !PlayerPrefs.HasKey("LastHistSTW_Data"))
        {
            Spintowin_History_Coupen.Inst.SET_HISTO(data);
            // The entry at index 9 of last_win_cards is split on '|' into a box part and a reward
            // part. For example, "3|2" gives Sprite_BoxNo "3" and XSpin "2". The array needs at
            // least ten entries and the entry needs a '|'.
            string Box_Val_String = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            string[] Box_Val = Box_Val_String.Split('|');
            string Sprite_BoxNo = Box_Val[0];
            string XSpin = Box_Val[1];

            X_Value = XSpin;
            Spinner_New.SET_SPIN_RESULT(Sprite_BoxNo, XSpin);
            Spinner_New.StartUp_Spinner_Set(Sprite_BoxNo, XSpin);
        }
        else
        {
            JSONObject HISTODATA_OBJ = new JSONObject(PlayerPrefs.GetString("LastHistSTW_Data"));

            string Box_Val_String = HISTODATA_OBJ.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            string[] Box_Val = Box_Val_String.Split('|');
            string Sprite_BoxNo = Box_Val[0];
            string XSpin = Box_Val[1];

            X_Value = XSpin;
            Spinner_New.SET_SPIN_RESULT(Sprite_BoxNo, XSpin);
            Spinner_New.AutomaticStartSpinner("s" + Sprite_BoxNo + XSpin);
            Spintowin_History_Coupen.Inst.SET_HISTO(HISTODATA_OBJ);
        }


        Debug.Log("DATA SET >>>>>>>>>>>>>");
        // The header texts are filled before the phase switch, so GameID and the balance show even
        // if a timer parse below fails.
        Board_TEXT_DATA_SET();

        // game_state values other than the two handled here leave the timers and controls as they
        // are.
        switch (GameRunMode)
            {
                case "game_timer_start":
                    GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                    // Example: timer 8 locks betting at once because 10 seconds or less remain,
                    // timer 25 leaves it open, and timer 1 or less changes nothing.
                    if (GameMainTimer > 1)
                    {
                        TxtPlayChips.text = "0";
                        if (GameMainTimer <= 10)
                        {
                            DISABLE_BUTTON_AFTER_10SEC(false);
                        }
                        else
                        {
                            DISABLE_BUTTON_AFTER_10SEC(true);
                        }

                        TimerHendler.StartTimerAnim(GameMainTimer, 294, true);
                       BTN_REPET.interactable = false;

                }
                    break;

                case "start_spin":
                    DISABLE_BUTTON_AFTER_10SEC(false);

                    GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                    // The spin is started here only when its timer has already run out.
                    if (GameSpinTimer <= 0)
                    {
                         Spinner_New.Static_Spin_Box_OFF();
                         Spinner_New.AutomaticStartSpinner(Win_Number);
                        
                   }               

                break;
            }



        if (Take)
        {
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;

            if (PlayerPrefs.HasKey("lastChipsSTW_data"))
            {
                JSONObject CHIPSDATAOBJ = new JSONObject(PlayerPrefs.GetString("lastChipsSTW_data"));
                JSONObject BETDATAOBJ = new JSONObject(PlayerPrefs.GetString("lastBetSTW_data"));

                Last_BETBOX_LIST.Clear();
                for (int i = 0; i < CHIPSDATAOBJ.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(CHIPSDATAOBJ[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = BETDATAOBJ[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                }

                TxtPlayChips.text = "0";
                for (int j = 0; j < Last_BETBOX_LIST.Count; j++)
                {
                    Last_BETBOX_LIST[j].REPET_LAST_BET_Start();
                }

                BTN_REPET.interactable = false;
            }
        }
        else
        {
            TakeAnimator.enabled = false;
            if (TotalPlay_Chips > 0)
            {
                if (!GS.Inst.Print_V)
                {
                    // Outside print mode, an existing stake is shown by replaying the saved
                    // indices and amounts onto the board. Each saved index must still be inside
                    // AllBox_LIST, and both saved arrays must be the same length.
                    if (PlayerPrefs.HasKey("lastChipsSTW_data"))
                    {
                        JSONObject CHIPSDATAOBJ = new JSONObject(PlayerPrefs.GetString("lastChipsSTW_data"));
                        JSONObject BETDATAOBJ = new JSONObject(PlayerPrefs.GetString("lastBetSTW_data"));

                        Last_BETBOX_LIST.Clear();
                        for (int o = 0; o < CHIPSDATAOBJ.Count; o++)
                        {
                            Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(CHIPSDATAOBJ[o].ToString())]);
                            Last_BETBOX_LIST[o].My_Last_BetValue = BETDATAOBJ[o].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                        }

                        TxtPlayChips.text = "0";
                        for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
                        {
                            Last_BETBOX_LIST[i].REPET_LAST_BET_Start();
                        }
                        // The controls are locked first, because that call also turns repeat off.
                        // Repeat is re-enabled straight after.
                        DISABLE_BUTTON_AFTER_10SEC(false);
                        BTN_REPET.interactable = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Copies GameID, balance, win total and user name into the header texts. It reads only current
    /// state and sends nothing.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        
        TxtGameID.text = GameID;
        TxtGameID_Box2.text = GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
        TXT_USERNAME.text = GS.Inst._userData.Name; 
    }


    /// <summary>
    /// Turns the circle to a fixed angle for each digit "0" to "9". Any other string leaves its
    /// rotation unchanged.
    /// </summary>
    public void SET_SPIN_AT_START(string no)
    {
        switch (no)
        {
            case "0":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, -144);
                break;

            case "1":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 108);
                break;

            case "2":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 180);
                break;

            case "3":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 252);
                break;

            case "4":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 326);
                break;

            case "5":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 431);
                break;

            case "6":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 144);
                break;

            case "7":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 35);
                break;

            case "8":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 288);
                break;

            case "9":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;
        }
    }


    /// <summary>
    /// Begins the betting phase. It stops any admin countdown, closes the congratulation panel,
    /// starts the timer animation from the server seconds, clears the board unless a take is
    /// pending, and unlocks the controls.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data)
    {       

        BetPlaced = false;

        SpinToWin_SounManager_Coupen.Inst.PlaySFX_SPIN(3);

        STOP_ROUND_TIMER();
        Spintowin_Congratulation_Coupen.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0, GameMainTimer, false);
        if (!Take)
        {
            CLEAR_FOR_NEW_ROUND();
        }
        TxtPlayChips.text = "0";

        DISABLE_BUTTON_AFTER_10SEC(true);

        SpinToWin_X_Animation_Coupen.Inst.LightAnim.SetActive(false);


    }

    /// <summary>
    /// Any running countdown is stopped first, so only one repeating start_roundtimer call is ever
    /// scheduled.
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer; 
        // Ticks every second, starting one second from now. For example, time 5 with msg "Next
        // round" shows "Next round in 5", then 4 down to 0, and then "Place your chips".
        InvokeRepeating("start_roundtimer", 1, 1);
    }

    /// <summary>
    /// The text briefly shows "in 0" before it is replaced in the same call, so the 0 is never
    /// rendered.
    /// </summary>
    void start_roundtimer()
    {
        RoundStartTimer -= 1;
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
    /// Cancels the countdown and blanks the admin text. It is safe to call when no countdown is
    /// running.
    /// </summary>
    void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }

    /// <summary>
    /// Starts the spin for this round. The winning card and reward are stored before the spinner
    /// starts, so SHOW_SPINED_VALUE later sees this round's X_Value.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX_SPIN(1);

        Spinner_New.Static_Spin_Box_OFF();
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

        Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        Spinner_New.AutomaticStartSpinner(Win_Number);
    }



    /// <summary>
    /// Shows the landed number and pops up "WinValueBox", which is found by name in the scene. A
    /// nonzero reward shows the matching "XValues/&lt;X_Value&gt;" sprite on the first child, and
    /// zero hides the reward object.
    /// </summary>
    public void SHOW_SPINED_VALUE(string no)
    {
        Txt_CenterSpin_Number.text = no;

        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject.gameObject, iTween.Hash("x", 1f, "y", 1f, "z", 1, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));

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
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject.gameObject, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
    }


    /// <summary>
    /// The code must be longer than 3 characters, so codes of 3 characters or fewer are ignored
    /// without any message. A loader is shown until the reply arrives.
    /// </summary>
    public void TICKET_CLAIM()
    {

        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);

        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CLAIM_Coupen(InputTicket_Text.text));
        }
    }
    #endregion

    #region ODD EVEN 
    /// <summary>
    /// Applies one click to every box in the even or odd group. Any name other than "Even" selects
    /// the odd group, and any action other than "LMB" counts as a right click.
    /// </summary>
    public void ODD_EVEN(string Even_ODD, string action)
    {
        if (Even_ODD.Equals("Even"))
        {
            for (int i = 0; i < EVEN_BETBOX_LIST.Count; i++)
            {
                if (action.Equals("LMB"))
                {
                    EVEN_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                }
                else
                {
                    EVEN_BETBOX_LIST[i].On_Click_Right_Mouse();
                }
            }
        }
        else
        {
            for (int i = 0; i < ODD_BETBOX_LIST.Count; i++)
            {
                if (action.Equals("LMB"))
                {
                    ODD_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                }
                else
                {
                    ODD_BETBOX_LIST[i].On_Click_Right_Mouse();
                }
            }
        }
    }
    #endregion

    #region DOUBLE CLEAR REPET
    /// <summary>
    /// Doubles every box only when the displayed balance parses as a number, is positive, and is at
    /// least Selected_Bet_Amount.
    /// </summary>
    public void CLICK_DOUBLE()
    {

        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);


        if (!Take)
        {
            if (float.Parse(TxtTotalBalance.text) > 0 && (float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount))
            {
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    AllBox_LIST[i].IM_DOUBLE();
                }
            }
        }
    }
    /// <summary>
    /// Empties every box and resets the stake text. Repeat then becomes available, and the header
    /// is refreshed.
    /// </summary>
    public void CLICK_CLEAR()
    {

        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);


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
    /// Replays each box from the last sent or restored bet, subject to the same balance check as
    /// doubling. Repeat is then switched off so one press adds the old bet only once.
    /// </summary>
    public void CLICK_REPET()
    {

        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);


        if (!Take)
        {
            if (float.Parse(TxtTotalBalance.text) > 0 && (float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount))
            {
                TxtPlayChips.text = "0";

                for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
                {
                    Last_BETBOX_LIST[i].REPET_LAST_BET();
                }

                BTN_REPET.interactable = false;
            }
        }
    }

    /// <summary>
    /// Acts only while a take is pending. It clears the board, stops the take animation, re-enables
    /// repeat and resets the take button's colour and scale.
    /// </summary>
    public void TAKE()
    {

        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);

        if (Take)
        {
            CLEAR_FOR_NEW_ROUND();
            TakeAnimator.enabled = false;
            BTN_REPET.interactable = true;

            BTN_TAKE.transform.gameObject.GetComponent<Image>().color = Color.white;
            BTN_TAKE.transform.localScale = new Vector3(1, 1, 1);
        }
    }
    #endregion



    #region PalceBalCHip And TimerFunctions
    /// <summary>
    /// Updates the next draw time. Unless a take is pending, it also saves the winning number and
    /// refreshes the history.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!Take)
        {
            PlayerPrefs.SetString("lastWiningSTW_Number", Win_Number);
            Spintowin_History_Coupen.Inst.SET_HISTO(data);
        }
    }
    /// <summary>
    /// Reads win_amount, opens the congratulation panel with it, updates the win text and saves the
    /// winning number, all only when no take is pending.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data)
    {
        if (!Take)
        {
            Take = false;
            TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            Spintowin_Congratulation_Coupen.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
            TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
            PlayerPrefs.SetString("lastWiningSTW_Number", Win_Number);
            if (Take)
            {
                BTN_TAKE.interactable = true;
                TakeAnimator.enabled = true;
            }
        }
    }
    #endregion

    /// <summary>
    /// Clears the shared bet system and shows a loader before asking the server to close the game.
    /// </summary>
    public void CLOSE_GAME()
    {
        SpinToWin_SounManager_Coupen.Inst.PlaySFX(0);
        Spintowin_EventSystem_Coupen.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CLOSE_GAME_Coupen());
    }
    public void BTN_MINIMIZED()
    {

    }

  

    public JSONObject Last_BetSelected_List = new JSONObject();



    /// <summary>
    /// Seconds the left button must stay down before held-click repeating starts in Update.
    /// </summary>
    public float holdTime = 0.4f;
    /// <summary>
    /// True when no left press is in progress. A press sets it to false and the next button release
    /// sets it back to true.
    /// </summary>
    private bool held = true;
}
