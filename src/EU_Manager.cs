/*
 * Runs the client side of a European roulette table. Mouse presses on the board go through a 2D
 * raycast to EU_Bet_Hightlight or UE_R_BetHighLight components, which place or remove chips, and
 * the buttons send bets, claims, the auto toggle and close requests through SocketHandler. The
 * JSON handlers (JOIN_OLD_GAME, START_NEW_ROUND, START_MAIN_TIMER, START_SPIN, CONGO_WINNING,
 * WINNING_SCREEN) update the timers, texts, spinner, ball, history and win marker. CLICK_ACTION,
 * set through DISABLE_BUTTON_AFTER_10SEC, and Take gate both board clicks and buttons. The last
 * sent bet is kept in Last_BETBOX_LIST and in PlayerPrefs as AllBox_LIST indexes plus amounts, so
 * repeat and rejoin can rebuild it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton that holds the board's UI references and the round state shared by the input
/// loop, the buttons and the JSON handlers.
/// </summary>
public class EU_Manager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so other components can reach it only after this object has awoken.
    /// </summary>
    public static EU_Manager Inst;
    /// <summary>
    /// Upper bound used by CLICK_DOUBLE and CLICK_REPET: the displayed balance must be at least
    /// this value before they act.
    /// </summary>
    public int Selected_Bet_Amount;  // Bet Amount 



    [SerializeField]
    public Text TxtGameID;     // Game Number
    [SerializeField]
    public Text TxtTotalBalance; 
    [SerializeField]
    public Text TxtWinChips; // Win Result
    [SerializeField]
    public Text TxtPlayChips;     // Total Amount of User have placed Bet
    [SerializeField]
    public Text Txt_DROW_TIME;   // Game Timer

    [SerializeField]
    private InputField InputTicket_Text;
    /// <summary>
    /// The position of a box in this list is the index saved to PlayerPrefs by BET_SEND and read
    /// back by JOIN_OLD_GAME, so reordering the list changes which boxes a saved bet maps to.
    /// </summary>
    [SerializeField]
    private List<EU_Bet_Hightlight> AllBox_LIST; // Bet Boxes LIST

    /*  ADMIN text show  */
    public Text TxtAdminText;

    [SerializeField]
    private Toggle Toggle_AC;
    [Header("---------MININUM MAXIMUM----------")]
    [SerializeField]
    private Text TxtMin_IN;
    [SerializeField]
    private Text TxtMin_OUT;
    [SerializeField]
    private Text TxtMax_IN;
    [SerializeField]
    private Text TxtMax_OUT;

    // Raw Board Calumn Hightlight..################################################
    [Header("---------Raw calumn hightlight----------")]
    public List<GameObject> _1st12;
    public List<GameObject> _2st12;
    public List<GameObject> _3st12;
    public List<GameObject> _1to18;
    public List<GameObject> _19to36;
    public List<GameObject> _2to1_1;
    public List<GameObject> _2to1_2;
    public List<GameObject> _2to1_3;
    public List<GameObject> _Even;
    public List<GameObject> _ODD;
    public List<GameObject> _BlackChokadi;
    public List<GameObject> _RedChokadi;

    // when mouse is hower Selected chips is overided by some white background image
    public List<Sprite> Selecetd_BET_Background_List;

    /// <summary>
    /// Boxes that took part in the last sent bet; each one's My_Last_BetValue holds the amount
    /// CLICK_REPET replays.
    /// </summary>
    [SerializeField]
    private List<EU_Bet_Hightlight> Last_BETBOX_LIST;
    public string GameID = "";
    public string Win_wheel_Number;

    /// <summary>
    /// Sent with the game info request in Start; JOIN_OLD_GAME sets it to true again.
    /// </summary>
    public bool GameType_isBET;
    /// <summary>
    /// Master switch for board clicks in Update; DISABLE_BUTTON_AFTER_10SEC writes it together with
    /// the button states.
    /// </summary>
    public bool CLICK_ACTION;

    public Button BTN_INFO, BTN_CLEAR, BTN_REPET, BTN_DOUBLE, BTN_BET, BTN_TAKE, BTN_CENCEL_BET;
    public Animator TakeAnimator;
    public bool Play_Plus;

  
    /// <summary>
    /// Marker moved onto the winning box; a scale of one shows it and a scale of zero hides it.
    /// </summary>
    public GameObject WinHendle;
    public string X_Value;

    public double TotalWin_Chips;
    public double TotalPlay_Chips;

    /// <summary>
    /// Seconds read from the server's timer fields; RoundStartTimer counts down once per second in
    /// start_roundtimer.
    /// </summary>
    internal int GameMainTimer;
    internal int GameSpinTimer;
    internal int RoundStartTimer;

    /// <summary>
    /// When true, board clicks and the clear, double, repeat and cancel actions do nothing, and
    /// TAKE sends the claim.
    /// </summary>
    public bool Take;
    /// <summary>
    /// True after a bet is sent or restored on rejoin; START_MAIN_TIMER and CLICK_REPET reset it.
    /// </summary>
    public bool BetPlaced;




    /// <summary>
    /// Sets starting state before any Start runs, so the first game info request sends
    /// GameType_isBET as true.
    /// </summary>
    private void Awake()
    {
        Inst = this;        
        GameType_isBET = true;
        CLICK_ACTION = true;
        Play_Plus = true;
        BetPlaced = false;
        RoundStartTimer = 0;
        
        GameMainTimer  = 0;
        GameSpinTimer   = 0;
        GameID = "";
        X_Value = "0";
        Take = false;
    }
    // Start is called before the first frame update
    void Start()
    {
        // Asks the server for the current game, then sends the auto toggle's state so the server
        // matches the UI.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_EUROPEAN_GAME_INFO(GameType_isBET));
        AC(Toggle_AC.isOn);
    }

    /// <summary>
    /// Seconds the left button must stay down before holding places chips repeatedly.
    /// </summary>
    public float holdTime = .4f;
    private float startTime;
    private float timer;
    /// <summary>
    /// True means ready for a new press; it becomes false on press and true again on release, so a
    /// held button is not read as a new press.
    /// </summary>
    private bool held = true;
    /// <summary>
    /// Scratch flag for the right-click scan: it starts true and any box still holding a bet clears
    /// it.
    /// </summary>
    private bool Box_Blank;
    /// <summary>
    /// Reads mouse input once per frame and turns left clicks, held left presses and right clicks
    /// into chip actions on the box under the cursor.
    /// </summary>
    void Update()
    {
        // The release is checked before the click gate, so held resets even while clicks are
        // blocked.
        if (Input.GetMouseButtonUp(0))
        {
            held = true; //stop holding
        }
        // Clicks count only while input is enabled, no claim is pending and EU_GameInfo's
        // transform has an x scale of zero or less.
        if (CLICK_ACTION && !Take && EU_GameInfo.Inst.transform.localScale.x <= 0)
        {
           
                if (Input.GetMouseButtonDown(0) && held)
                {
                   

                    // Marks the press start; the hold branch below compares timer against this
                    // value.
                    startTime = Time.time;
                    timer = startTime;
                    held = false;
                    // A raycast with a zero direction tests only the point under the cursor, which
                    // returns the box collider there or none.
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    // Colliders tagged R_Bet carry UE_R_BetHighLight and all others are expected
                    // to carry EU_Bet_Hightlight, so the tag picks which component receives the
                    // click.
                    if (hit.collider != null && hit.collider.tag != "R_Bet")
                    {
                        Roullate_0_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<EU_Bet_Hightlight>().ON_CLICK_LEFT_MOUSE_BUTTON();
                        // Placing a chip turns repeat off, so a repeat cannot be stacked on top of
                        // new chips.
                        if (BTN_REPET.interactable)
                        {
                            BTN_REPET.interactable = false;
                        }
                    }
                    else if (hit.collider != null && hit.collider.tag == "R_Bet")
                    {
                        Roullate_0_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<UE_R_BetHighLight>().ON_CLICK_LEFT_MOUSE_BUTTON();
                        if (BTN_REPET.interactable)
                        {
                            BTN_REPET.interactable = false;
                        }
                    }

                }

                // Right click removes chips from the box under the cursor, then rescans every box
                // to decide whether repeat may be offered.
                if (Input.GetMouseButtonDown(1))
                {
                    Box_Blank = true;
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (hit.collider != null && hit.collider.tag != "R_Bet")
                    {
                        Roullate_0_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<EU_Bet_Hightlight>().On_Click_Right_Mouse();
                        // If any box's Txt_MyBet text is not empty, the board still holds a bet
                        // and repeat stays off; repeat is enabled only when the board is empty.
                        for (int i = 0; i < AllBox_LIST.Count; i++)
                        {
                            if (AllBox_LIST[i].Txt_MyBet.text != "")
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
                    else if (hit.collider != null && hit.collider.tag == "R_Bet")
                    {
                        Roullate_0_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<UE_R_BetHighLight>().ON_CLICK_RIGHT_MOUSE_BUTTON();
                        for (int i = 0; i < AllBox_LIST.Count; i++)
                        {
                            if (AllBox_LIST[i].Txt_MyBet.text != "")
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



                // Hold-to-repeat: this runs each frame after a press until the button is released.
                if (Input.GetKey(KeyCode.Mouse0) && !held)
                {
                    // timer starts at startTime and gains each frame's delta, so it tracks the
                    // time since the press.
                    timer += Time.deltaTime;

                    // timer is never reset while held, so after the first 0.4 s one chip is placed
                    // every frame: pressed at 10.0, nothing happens until timer passes 10.4, then
                    // each later frame clicks until release.
                    if (timer > startTime + holdTime)
                    {
                        RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                        if (hit.collider != null && hit.collider.tag != "R_Bet")
                        {
                            Roullate_0_SoundManager.Inst.PlaySFX(0);
                            hit.collider.gameObject.GetComponent<EU_Bet_Hightlight>().ON_CLICK_LEFT_MOUSE_BUTTON();
                            if (BTN_REPET.interactable)
                            {
                                BTN_REPET.interactable = false;
                            }
                        }
                        else if (hit.collider != null && hit.collider.tag == "R_Bet")
                        {
                            Roullate_0_SoundManager.Inst.PlaySFX(0);
                            hit.collider.gameObject.GetComponent<UE_R_BetHighLight>().ON_CLICK_LEFT_MOUSE_BUTTON();
                            if (BTN_REPET.interactable)
                            {
                                BTN_REPET.interactable = false;
                            }
                        }

                    }
                }

            
        }

    }

    /// <summary>
    /// Sends the toggle's current isOn state to the server as the auto on/off event.
    /// </summary>
    public void AC(bool ac)
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_EUROPEAN_AUTO_ON_OFF(Toggle_AC.isOn));
    }

    #region  SELECET TABLE BET AREA AND HOW TO BET HIGHTLIGHT ..........................
    /// <summary>
    /// Shows the highlight images of the cells that belong to the named outside bet; an unknown
    /// name does nothing.
    /// </summary>
    public void POINTER_ENTER_HIGHTLIGHT(string buttonName)
    {
        switch (buttonName)
        {
            case "_1st12":
                for (int i = 0; i < _1st12.Count; i++)
                {
                    _1st12[i].GetComponent<Image>().enabled = true;
                }
                break;
            case "_2st12":
                for (int i = 0; i < _2st12.Count; i++)
                {
                    _2st12[i].GetComponent<Image>().enabled = true;
                }
                break;
            case "_3st12":
                for (int i = 0; i < _3st12.Count; i++)
                {
                    _3st12[i].GetComponent<Image>().enabled = true;
                }
                break;

            case "_1to18":
                for (int i = 0; i < _1to18.Count; i++)
                {
                    _1to18[i].GetComponent<Image>().enabled = true;
                }
                break;
            case "_19to36":
                for (int i = 0; i < _19to36.Count; i++)
                {
                    _19to36[i].GetComponent<Image>().enabled = true;
                }
                break;

            case "_2to1_1":
                for (int i = 0; i < _2to1_1.Count; i++)
                {
                    _2to1_1[i].GetComponent<Image>().enabled = true;
                }
                break;
            case "_2to1_2":
                for (int i = 0; i < _2to1_2.Count; i++)
                {
                    _2to1_2[i].GetComponent<Image>().enabled = true;
                }
                break;
            case "_2to1_3":
                for (int i = 0; i < _2to1_3.Count; i++)
                {
                    _2to1_3[i].GetComponent<Image>().enabled = true;
                }
                break;

            // These four keys do not match their list names: "Even", "Odd", "Black_c" and "Red_c"
            // select _Even, _ODD, _BlackChokadi and _RedChokadi.
            case "Even":
                for (int i = 0; i < _Even.Count; i++)
                {
                    _Even[i].GetComponent<Image>().enabled = true;
                }
                break;
            case "Odd":
                for (int i = 0; i < _ODD.Count; i++)
                {
                    _ODD[i].GetComponent<Image>().enabled = true;
                }
                break;

            case "Black_c":
                for (int i = 0; i < _BlackChokadi.Count; i++)
                {
                    _BlackChokadi[i].GetComponent<Image>().enabled = true;
                }
                break;
            case "Red_c":
                for (int i = 0; i < _RedChokadi.Count; i++)
                {
                    _RedChokadi[i].GetComponent<Image>().enabled = true;
                }
                break;

        }
    }

    /// <summary>
    /// Mirror of POINTER_ENTER_HIGHTLIGHT with the same keys; it hides the same images.
    /// </summary>
    public void POINTER_EXIT_HIGHTLIGHT(string buttonName)
    {
        switch (buttonName)
        {
            case "_1st12":
                for (int i = 0; i < _1st12.Count; i++)
                {
                    _1st12[i].GetComponent<Image>().enabled = false;
                }
                break;
            case "_2st12":
                for (int i = 0; i < _2st12.Count; i++)
                {
                    _2st12[i].GetComponent<Image>().enabled = false;
                }
                break;
            case "_3st12":
                for (int i = 0; i < _3st12.Count; i++)
                {
                    _3st12[i].GetComponent<Image>().enabled = false;
                }
                break;

            case "_1to18":
                for (int i = 0; i < _1to18.Count; i++)
                {
                    _1to18[i].GetComponent<Image>().enabled = false;
                }
                break;
            case "_19to36":
                for (int i = 0; i < _19to36.Count; i++)
                {
                    _19to36[i].GetComponent<Image>().enabled = false;
                }
                break;

            case "_2to1_1":
                for (int i = 0; i < _2to1_1.Count; i++)
                {
                    _2to1_1[i].GetComponent<Image>().enabled = false;
                }
                break;
            case "_2to1_2":
                for (int i = 0; i < _2to1_2.Count; i++)
                {
                    _2to1_2[i].GetComponent<Image>().enabled = false;
                }
                break;
            case "_2to1_3":
                for (int i = 0; i < _2to1_3.Count; i++)
                {
                    _2to1_3[i].GetComponent<Image>().enabled = false;
                }
                break;

            case "Even":
                for (int i = 0; i < _Even.Count; i++)
                {
                    _Even[i].GetComponent<Image>().enabled = false;
                }
                break;
            case "Odd":
                for (int i = 0; i < _ODD.Count; i++)
                {
                    _ODD[i].GetComponent<Image>().enabled = false;
                }
                break;

            case "Black_c":
                for (int i = 0; i < _BlackChokadi.Count; i++)
                {
                    _BlackChokadi[i].GetComponent<Image>().enabled = false;
                }
                break;
            case "Red_c":
                for (int i = 0; i < _RedChokadi.Count; i++)
                {
                    _RedChokadi[i].GetComponent<Image>().enabled = false;
                }
                break;
        }
    }
    
    /// <summary>
    /// Shows the win marker over the box whose GameObject name equals Win_wheel_Number, or hides it
    /// when fl is false.
    /// </summary>
    public void Set_WinHendle(bool fl)
    {
        if(fl)
        {
            WinHendle.transform.localScale = Vector3.one;
            // The loop does not stop at a match, so the last matching box wins; if no name
            // matches, the marker appears at its previous position.
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                if (Win_wheel_Number.Equals(AllBox_LIST[i].gameObject.name))
                {
                    WinHendle.transform.position = AllBox_LIST[i].gameObject.transform.position;
                }
            }
        }
        else
        {
            WinHendle.transform.localScale = Vector3.zero;
        }
       
    }
    #endregion



    // JOIN OLD GAME

    public void JOIN_OLD_GAME(JSONObject data)
    {
        // Restores a running round for a player who joins mid-game: wallet, bet and win totals,
        // history, win number, ball, timers and the saved last bet.
        PreeLoader.Inst.Stop_Loader();
        // Each field is stringified and trimmed with Casino_Config's characters before use; the
        // numeric fields are then parsed with double.Parse or int.Parse, which throw on text that
        // is not a number.
        string Game_State = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID            = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Take            = false;
        
        if (!Take)
        {
            Win_wheel_Number  = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }
        else if(PlayerPrefs.HasKey("lastWiningEU_Number"))
        {
            Win_wheel_Number = PlayerPrefs.GetString("lastWiningEU_Number");
        }
        else
        {
            Win_wheel_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }

        // Stores the server wallet in the shared user data; Board_TEXT_DATA_SET shows it below.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));

        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GameType_isBET = true;



  

        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        // A bet already on the server for this round marks BetPlaced, unless GS's Print_V flag is
        // set.
        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
        {
            BetPlaced = true;
        }

        if (!Take)
        {
            // History is filled first, then the win number is taken from entry 4 of
            // last_win_cards, the text before the first '|': an entry "17|x" gives "17".
            EU_10Card_History.Inst.SET_HISTO(data);
            string winNumber = data.GetField("last_win_cards")[4].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
            Win_wheel_Number = winNumber;
            
            // Only the spin state shows the marker; in the timer state the previous win stays
            // hidden.
            if (Game_State.Equals("start_spin"))
            {
                Set_WinHendle(true);
            }
            else
            {
                Set_WinHendle(false);
            }

            // Puts the ball on the winning number without spinning.
            EU_Ball.Inst.SET_BALL_ON_START(winNumber);
            
        }
        else
        {
            JSONObject historyData;
            if (PlayerPrefs.HasKey("LastHistEU_Data") && PlayerPrefs.GetString("LastHistEU_Data") != "null")
            {
                historyData = new JSONObject(PlayerPrefs.GetString("LastHistEU_Data"));
            }
            else
            {
                historyData = data;
            }

            string winNumber = historyData.GetField("last_win_cards")[4].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
            Win_wheel_Number = winNumber;
            
            if (Game_State.Equals("start_spin"))
            {
                Set_WinHendle(true);
            }
            else
            {
                Set_WinHendle(false);
            }

            EU_Ball.Inst.SET_BALL_ON_START(winNumber);

            EU_10Card_History.Inst.SET_HISTO(historyData);
        }

            // Writes game id, balance and win to the board before the timers start.
            Board_TEXT_DATA_SET();

            // Only the two listed states resume a timer; any other game_state leaves timers and
            // buttons as they were.
            switch (Game_State)
            {
                case "game_timer_start":
                // With fewer than 2 seconds left the timer state is skipped entirely; no timer
                // animation starts and the play text is left as is.
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                if (GameMainTimer >= 2)
                {

                    TxtPlayChips.text = "0";
                    TxtAdminText.text = "Place your chips";
                    // In the last 10 seconds of betting the board joins locked: a timer of 8
                    // disables input, a timer of 25 enables it. Both start the animation with the
                    // remaining time and 60.
                    if (GameMainTimer <= 10)
                    {
                        DISABLE_BUTTON_AFTER_10SEC(false);
                        EU_TimerHendler.Inst.StartTimerAnim(GameMainTimer, 60, true);
                        BTN_REPET.interactable = false;
                    }
                    else
                    {
                        DISABLE_BUTTON_AFTER_10SEC(true);
                        EU_TimerHendler.Inst.StartTimerAnim(GameMainTimer, 60, true);
                        BTN_REPET.interactable = false;
                    }
                }
                break;
                // Joining during a spin always locks input; with at least 5 seconds left the
                // spinner runs for the remaining time, otherwise the ball is placed directly on
                // the win number.
                case "start_spin":
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                if (GameSpinTimer >= 5)
                {

                    EU_Spinner.Inst.AutomaticStartSpinner(GameSpinTimer);
                    
                }
                else
                {
                    EU_Ball.Inst.SET_BALL_ON_START(Win_wheel_Number);
                }
                break;
            }

        if (Take)
        {
            TakeAnimator.enabled                = true;
            BTN_TAKE.interactable       = true;
            
            if (PlayerPrefs.HasKey("lastChipsEU_data"))
            {
                JSONObject savedIndexes = new JSONObject(PlayerPrefs.GetString("lastChipsEU_data"));
                JSONObject savedAmounts = new JSONObject(PlayerPrefs.GetString("lastBetEU_data"));
                Last_BETBOX_LIST.Clear();
                for (int i = 0; i < savedIndexes.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(savedIndexes[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = savedAmounts[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);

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
            // No claim pending, so the take button stops animating.
            TakeAnimator.enabled         = false;
                     
            // LAST BET SET
            if (TotalPlay_Chips > 0 && !GS.Inst.Print_V )
            {
                // The saved bet is replayed only when the server reports a bet for this round and
                // PlayerPrefs holds the index list BET_SEND wrote.
                if (PlayerPrefs.HasKey("lastChipsEU_data"))
                {
                    // The two arrays are read by position: savedIndexes[i] is an AllBox_LIST index
                    // and savedAmounts[i] its amount, so both must have the same length and every
                    // index must be in range.
                    JSONObject savedIndexes = new JSONObject(PlayerPrefs.GetString("lastChipsEU_data"));
                    JSONObject savedAmounts = new JSONObject(PlayerPrefs.GetString("lastBetEU_data"));
                    // Cleared first so a rejoin does not add boxes on top of an earlier list.
                    Last_BETBOX_LIST.Clear();
                    for (int i = 0; i < savedIndexes.Count; i++)
                    {
                        Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(savedIndexes[i].ToString())]);
                        Last_BETBOX_LIST[i].My_Last_BetValue = savedAmounts[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);

                    }
                    TxtPlayChips.text = "0";
                    for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
                    {
                        Last_BETBOX_LIST[i].REPET_LAST_BET_Start();
                    }
                    // Input is locked because the bet is already placed; repeat is then enabled
                    // after the lock, since the lock also turns it off.
                    DISABLE_BUTTON_AFTER_10SEC(false);
                    BTN_REPET.interactable = true;
                }
            }
        }
    }

    /// <summary>
    /// Shows game id and balance only; Board_TEXT_DATA_SET also shows the win amount.
    /// </summary>
    public void Board_DATA_SET()
    {
        TxtGameID.text = GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString(); ;
    }


    /// <summary>
    /// Refreshes game id, balance and win text from the stored values; CLICK_DOUBLE and CLICK_REPET
    /// later parse the balance text this writes.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString(); ;
        TxtWinChips.text = TotalWin_Chips.ToString();
    }


    /// <summary>
    /// Writes the four table limits with "IN :" and "OUT :" prefixes; the values are shown as
    /// given.
    /// </summary>
    public void SET_MIN_MAX(string min_IN, string min_OUT, string max_IN, string max_OUT)
    {
        TxtMin_IN.text = "IN :" + min_IN;
        TxtMin_OUT.text = "OUT :" + min_OUT;
        TxtMax_IN.text = "IN :" + max_IN;
        TxtMax_OUT.text = "OUT :" + max_OUT;
    }



    // MAIN INPUT METHOD ********************

    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        // true enables and false disables board clicks plus clear, repeat, double, bet and cancel;
        // the info and take buttons are left untouched.
        CLICK_ACTION         = Enable_Disable;
        BTN_CLEAR.interactable  = Enable_Disable;
        BTN_REPET.interactable  = Enable_Disable;
        BTN_DOUBLE.interactable = Enable_Disable;
        BTN_BET.interactable    = Enable_Disable;
        BTN_CENCEL_BET.interactable = Enable_Disable;
    }


    // CLICK_DOUBLE
    public void CLICK_DOUBLE()
    {
        Roullate_0_SoundManager.Inst.PlaySFX(0);
        // The guard reads the balance from its text, so the text must hold a number: with "500"
        // and a selected amount of 100 every box doubles, with "50" nothing happens.
        if (!Take && (float.Parse(TxtTotalBalance.text)) > 0 && (float.Parse(TxtTotalBalance.text)) >= Selected_Bet_Amount)
        {
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                AllBox_LIST[i].IM_DOUBLE();
            }
        }
    }

    // CLICK_CLEAR
    public void CLICK_CLEAR()
    {
        Roullate_0_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            // Resets the play total, empties every box, offers repeat again and refreshes the
            // board text.
            TxtPlayChips.text = "0";
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                AllBox_LIST[i].IM_CLEAR();
            }
            BTN_REPET.interactable = true;
            Board_TEXT_DATA_SET();
        }
    }

    /// <summary>
    /// Empties every box without touching texts or buttons; used between rounds and after a claim.
    /// </summary>
    private void CLEAR_FOR_NEW_ROUND()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    /// <summary>
    /// Replays the last sent bet on the boxes in Last_BETBOX_LIST, with the same balance guard as
    /// CLICK_DOUBLE.
    /// </summary>
    public void CLICK_REPET()
    {
        Roullate_0_SoundManager.Inst.PlaySFX(0);
        if (!Take && (float.Parse(TxtTotalBalance.text)) > 0 && (float.Parse(TxtTotalBalance.text)) >= Selected_Bet_Amount)
        {

            TxtPlayChips.text = "0";
            // The play total is reset first so each replayed box can add its own amount to it.
            for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
            {
                Last_BETBOX_LIST[i].REPET_LAST_BET();
            }
            BTN_REPET.interactable = false;
            // Repeat turns itself off so the same bet is not replayed twice, and BetPlaced stays
            // false until BET_SEND sends it.
            BetPlaced = false;
        }
    }
    
    /// <summary>
    /// Claims a pending win: it only acts while Take is true and then sends the claim and resets
    /// the board and take button.
    /// </summary>
    public void TAKE()
    {
        Roullate_0_SoundManager.Inst.PlaySFX(0);

        // Clearing follows the claim, and repeat is enabled so the last bet can be placed again.
        if (Take)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_EUROPEAN_CLAIM());
            CLEAR_FOR_NEW_ROUND();

            TakeAnimator.enabled = false;
            BTN_REPET.interactable = true;
            BTN_TAKE.transform.gameObject.GetComponent<Image>().color = Color.white;
            BTN_TAKE.transform.localScale = Vector3.one;
        }
    }

    
    /// <summary>
    /// Cancel does the same work as clear, including its sound.
    /// </summary>
    public void CLICK_CENCEL_BET()
    {
        if (!Take)
        {
            CLICK_CLEAR();
        }
    }

    // ***************************************
    public void BET_SEND()
    {
        // Sends every box holding chips as one place-bet message, saves it for repeat and rejoin,
        // then locks the board.
        Roullate_0_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            JSONObject main = new JSONObject();
            JSONObject data = new JSONObject();
            JSONObject card_details = new JSONObject();
            
            // Rebuilt from scratch so the repeat list matches exactly the bet being sent.
            Last_BETBOX_LIST.Clear();

            JSONObject clickedIndexes = new JSONObject();
            clickedIndexes.Clear();

            JSONObject betAmounts = new JSONObject();
            betAmounts.Clear();
            
            // A box takes part when its Txt_MyBet text is not empty; its list position i becomes
            // the saved index.
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                if (AllBox_LIST[i].Txt_MyBet.text != "")
                {
                    // The bet is keyed by the box's GameObject name with the amount parsed as an
                    // int, so the text must hold a whole number: boxes 3 and 7 named "17" and "20"
                    // with 10 and 20 give card_details {"17":10,"20":20}, indexes [3,7] and
                    // amounts ["10","20"].
                    card_details.AddField(AllBox_LIST[i].gameObject.name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                    AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;

                    Last_BETBOX_LIST.Add(AllBox_LIST[i]);
                    clickedIndexes.Add(i);
                    betAmounts.Add(AllBox_LIST[i].Txt_MyBet.text);
                }
            }

            // The send is skipped when card_details still prints as "null", which the check uses
            // to mean no box was added.
            if (card_details.ToString() != "null")
            {
                main.AddField("en", "ROULETTE_EUROPEAN_PLACE_BET");
                main.AddField("_id", GS.Inst._userData.Id);
                data.AddField("card_details", card_details);
                main.AddField("data", data);
                main.AddField("AC", CHECK_AC());
                SocketHandler.Inst.SendData(main);

                // These keys are read by JOIN_OLD_GAME to rebuild Last_BETBOX_LIST after a rejoin.
                PlayerPrefs.SetString("lastChipsEU_data", clickedIndexes.ToString());              // Last indexes
                PlayerPrefs.SetString("lastBetEU_data", betAmounts.ToString());                    // Last betAmount
                PlayerPrefs.SetString("lastWiningEU_Number", Win_wheel_Number);
                // With Print_V set the board is emptied right after sending; otherwise BetPlaced
                // is set and input is locked.
                if (GS.Inst.Print_V)
                {
                    Clear_Old_Bet_List();
                }
                else
                {
                    BetPlaced = true;
                    DISABLE_BUTTON_AFTER_10SEC(false);
                }
                // Set after the lock so repeat stays available once a bet is sent.
                BTN_REPET.interactable = true;
                Play_Plus = false;
            }
        }
    }

    /// <summary>
    /// Empties every box; same work as CLEAR_FOR_NEW_ROUND.
    /// </summary>
    private void Clear_Old_Bet_List()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    /// <summary>
    /// Returns the auto toggle's state for the bet message and plays the click sound as well.
    /// </summary>
    private bool CHECK_AC()
    {
        Roullate_0_SoundManager.Inst.PlaySFX(0);
        bool ac_Data = false;
        if (Toggle_AC.isOn)
        {
            ac_Data = true;
        }
        else
        {
            ac_Data = false;
            
        }
        return ac_Data;
    }


    //## HELP METHODS - MAIN LOGIC BASE

    internal void START_MAIN_TIMER(JSONObject data)
    {
        // Opens a betting round: any round-start countdown is stopped and the congratulations
        // panel closed before the timer starts.
        BetPlaced = false;
        STOP_ROUND_TIMER();
        EU_Congratulation.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        // Starts the timer animation with 0, the server's seconds and false.
        EU_TimerHendler.Inst.StartTimerAnim(0, GameMainTimer, false);
        // The board is cleared only when no claim is pending.
        if (!Take)
        {
            CLEAR_FOR_NEW_ROUND();
            TxtPlayChips.text = "0";
            BetPlaced = false;
        }
        BetPlaced = false;
        // Input is re-enabled and the previous win marker hidden for the new round.
        DISABLE_BUTTON_AFTER_10SEC(true);
        Set_WinHendle(false);
    }

    /// <summary>
    /// Message shown in front of the countdown; cleared when the countdown ends or is stopped.
    /// </summary>
    string AdminMessage ="";
    /// <summary>
    /// Shows the server's message with a countdown of the given seconds, updated once per second.
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        // Stopping first keeps two repeating countdowns from running at once and decrementing
        // twice per second.
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        // First tick one second from now, then every second.
        InvokeRepeating("start_roundtimer", 1, 1);
    }
    /// <summary>
    /// One countdown tick: with time 3 the text goes "in 3", then "in 2", "in 1", and at 0 it is
    /// replaced by "Place your chips" and the repeat is cancelled.
    /// </summary>
    private void start_roundtimer()
    {
        RoundStartTimer--;
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        // Also clamps a count that starts at zero or below, so the countdown cannot run negative.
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
    /// Cancels the countdown and clears its text and state.
    /// </summary>
    private void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }

    /// <summary>
    /// Stores the spin's timer, win number and reward, then starts the spinner for that many
    /// seconds.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Win_wheel_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // X_Value keeps the reward text as received; it is not parsed here.
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        EU_Spinner.Inst.AutomaticStartSpinner(GameSpinTimer);
    }

    /// <summary>
    /// Shows the win amount from the server in the congratulations panel and the win text, and
    /// saves the win number.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data)
    {
        if (!Take)
        {
            Take = false;
            
            // Parsed with double.Parse, so a missing or non-numeric win_amount throws before the
            // panel opens.
            TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            EU_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
            TxtWinChips.text = TotalWin_Chips.ToString();

            // Persisted under the same key that BET_SEND writes.
            PlayerPrefs.SetString("lastWiningEU_Number", Win_wheel_Number);

            if (Take)
            {

                BTN_TAKE.interactable = true;
                TakeAnimator.enabled = true;
                
            }
        }
    }

    /// <summary>
    /// Shows the round result: next draw time, history, the spoken number, its colour voice and the
    /// win marker.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
       
        // The draw time is updated before this check, so it changes even while a claim is pending.
        if (!Take)
        {
            PlayerPrefs.SetString("lastWiningEU_Number", Win_wheel_Number);
            EU_10Card_History.Inst.SET_HISTO(data);
            // Each known number plays its own clip, then Play_Color_Voice adds the colour clip one
            // second later; a number outside "0" to "36" plays no voice but still moves the
            // marker.
            switch (Win_wheel_Number)
            {
                case "0":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(0);
                    StartCoroutine(Play_Color_Voice('g'));
                    break;
                case "1":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(1);
                    StartCoroutine(Play_Color_Voice('r'));
                    
                    break;
                case "2":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(2);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "3":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(3);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "4":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(4);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "5":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(5);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "6":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(6);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "7":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(7);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "8":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(8);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "9":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(9);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "10":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(10);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "11":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(11);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "12":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(12);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "13":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(13);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "14":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(14);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "15":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(15);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "16":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(16);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "17":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(17);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "18":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(18);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;

                case "19":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(19);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "20":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(20);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "21":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(21);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "22":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(22);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "23":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(23);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "24":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(24);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "25":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(25);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "26":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(26);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "27":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(27);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "28":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(28);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "29":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(29);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "30":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(30);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "31":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(31);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "32":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(32);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "33":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(33);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "34":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(34);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "35":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(35);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "36":
                    Roullate_0_SoundManager.Inst.PlaySFX_NO(36);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;

            }
            // Moves the marker onto the box named after Win_wheel_Number, which START_SPIN set.
            Set_WinHendle(true);
        }
    }

    /// <summary>
    /// Waits one second so the colour clip follows the number clip: 'g' plays clip 4, 'r' plays
    /// clip 3 and any other character plays clip 2.
    /// </summary>
    IEnumerator Play_Color_Voice(char v)
    {
        yield return new WaitForSeconds(1f);
        if(v.Equals('g'))
        {
            Roullate_0_SoundManager.Inst.PlaySFX(4);
        }
        else if(v.Equals('r'))
        {
            Roullate_0_SoundManager.Inst.PlaySFX(3);
        }
        else
        {
            Roullate_0_SoundManager.Inst.PlaySFX(2);
        }
    }

    /// <summary>
    /// Leaves the table: clears the bet system, shows the loader and tells the server the game is
    /// closed.
    /// </summary>
    public void CLOSE_GAME()
    {
        EU_EventSysytem.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_EUROPEAN_CLOSE_GAME());
    }
}
