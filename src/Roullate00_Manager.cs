/*
 * Runs the betting table of a roulette screen. Mouse input places or removes chips on bet boxes,
 * the buttons double, clear, repeat or send those bets, and socket events (rejoin, betting timer,
 * round countdown, spin, win amount, winning screen) update labels, lock or unlock input and drive
 * the spinner, ball, history and sound singletons. State is shared through Win_wheel_Number,
 * CLICK_ACTION, Take and Last_BETBOX_LIST, and through the PlayerPrefs keys that BET_SEND writes
 * and JOIN_OLD_GAME reads back. WINNING_SCREEN and Set_WinHendle use whatever Win_wheel_Number
 * START_SPIN or JOIN_OLD_GAME last stored, so those must run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Roullate00_Manager : MonoBehaviour
{
    /// <summary>
    /// Singleton handle that other scripts use to reach this manager. Awake assigns it, so if
    /// several instances exist, the one whose Awake ran last wins.
    /// </summary>
    public static Roullate00_Manager Inst;

    /// <summary>
    /// Stake compared against the balance label by CLICK_DOUBLE and CLICK_REPET. Neither acts
    /// unless the balance is at least this value.
    /// </summary>
    public int Selected_Bet_Amount;

    [SerializeField] public Text TxtGameID, TxtTotalBalance, TxtWinChips, TxtPlayChips, Txt_DROW_TIME;
    [SerializeField]  InputField InputTicket_Text;
    /// <summary>
    /// Every bet box on the table. BET_SEND stores positions in this list and JOIN_OLD_GAME
    /// restores boxes by those positions, so reordering it in the Inspector makes saved bets land
    /// on different boxes.
    /// </summary>
    [SerializeField] List<Roullate00_Bet_HightLight> AllBox_LIST;

    [SerializeField] GameObject ClaimBox;
    public Text TxtAdminText;


    [SerializeField] private Toggle Toggle_AC;

    [Header("---------MININUM MAXIMUM----------")]
    [SerializeField] Text TxtMin_IN, TxtMin_OUT, TxtMax_IN, TxtMax_OUT;
    [Header("---------Raw calumn hightlight----------")]
    public List<GameObject> _1st12;
    public List<GameObject> _2st12, _3st12,_1to18,_19to36,_2to1_1,_2to1_2,_2to1_3,_Even, _ODD, _BlackChokadi, _RedChokadi;

    public List<Sprite> Selecetd_BET_Background_List;
    /// <summary>
    /// Boxes that CLICK_REPET replays. BET_SEND refills it, and JOIN_OLD_GAME rebuilds it from
    /// PlayerPrefs, with each box carrying its own My_Last_BetValue.
    /// </summary>
    [SerializeField] private List<Roullate00_Bet_HightLight> Last_BETBOX_LIST;


    /// <summary>
    /// Result number kept as text. Set_WinHendle compares it with bet box GameObject names, and
    /// WINNING_SCREEN switches on it, so it must match those names exactly (for example "00" and
    /// "0" are different boxes).
    /// </summary>
    public string Win_wheel_Number;
    /// <summary>
    /// CLICK_ACTION gates all mouse betting in Update. It is switched only through
    /// DISABLE_BUTTON_AFTER_10SEC.
    /// </summary>
    public bool GameType_isBET, CLICK_ACTION;
    public Button BTN_INFO, BTN_CLEAR, BTN_REPET, BTN_DOUBLE, BTN_BET, BTN_TAKE;
    public Animator TakeAnimator;
    public bool Play_Plus;
    public GameObject WinHendle;
    public string X_Value;
    public double TotalWin_Chips = 0, TotalPlay_Chips = 0;
    public bool Take;
    public bool BetPlaced;

    /// <summary>
    /// Seconds parsed from server events. GameMainTimer and GameSpinTimer are set as received,
    /// while RoundStartTimer is counted down once per second by start_roundtimer.
    /// </summary>
    internal int GameMainTimer = 0, GameSpinTimer = 0, RoundStartTimer = 0;

    string AdminMessage = "";
    public string GameID = "";

    /// <summary>
    /// Seconds the left button must stay down before Update starts repeating chip placement every
    /// frame.
    /// </summary>
    public float holdTime = 0.4f;
    /// <summary>
    /// Latch for the left button. Update clears it on press and sets it again on release, so one
    /// press is handled once and the hold logic only runs between press and release.
    /// </summary>
    bool held = true;
    private float startTime;
    private float timer;
    /// <summary>
    /// Working flag for the right-click scan in Update. It ends up true only when every bet box
    /// label is empty.
    /// </summary>
    private bool Box_Blank;
    #region -----------AWAKE-UPDATE-------------

    /// <summary>
    /// Resets the round state to its starting values and publishes the singleton before any Start
    /// runs.
    /// </summary>
    private void Awake()
    {
        Inst = this;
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

    #endregion

    #region --------------------START------------------
    /// <summary>
    /// GS.Inst.Print_V decides whether the Bet button is shown, by scaling it to one or zero.
    /// ClaimBox is hidden in both cases. Then the screen asks the server for game info and sends
    /// the current auto toggle state.
    /// </summary>
    void Start()
    {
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

        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_GAME_INFO(GameType_isBET));

        AC(Toggle_AC.isOn);
    }

    #endregion

    #region --------------UPDATE--------------
    /// <summary>
    /// Polls the mouse every frame. Betting input is ignored unless CLICK_ACTION is set, Take is
    /// false and the game info panel is collapsed (its x scale is zero or less).
    /// </summary>
    void Update()
    {
        // Release is checked before the press logic, so a release and the next press in a later
        // frame are paired correctly.
        if (Input.GetMouseButtonUp(0))
        {
            held = true;
        }

        if (CLICK_ACTION && !Take && Roullate00_GameInfo_Manager.Inst.transform.localScale.x <= 0)
        {
            // Requires the latch to be set, so a press is only taken after a matching release.
            if (Input.GetMouseButtonDown(0) && held)
            {
                Debug.Log("CLICKKKKKK >>>>>>>>0000>>>>>>");
                // timer starts equal to startTime and only grows by frame time, so the hold check
                // below measures how long the button has stayed down.
                startTime = Time.time;
                timer = startTime;
                held = false;
                // A zero-length 2D raycast at the cursor's world point returns the collider under
                // the pointer, if any. Every collider hit here is expected to carry a
                // Roullate00_Bet_HightLight.
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    Roullate00_SoundManager.Inst.PlaySFX(0);
                    // Any new chip resets the win label and disables Repeat, since the board now
                    // holds a fresh bet.
                    TxtWinChips.text = "0";
                    hit.collider.gameObject.GetComponent<Roullate00_Bet_HightLight>().ON_CLICK_LEFT_MOUSE_BUTTON();
                    if (BTN_REPET.interactable)
                    {
                        BTN_REPET.interactable = false;
                    }
                
                }
            }

            if (Input.GetMouseButtonDown(1))
            {
                Debug.Log("CLICKKKKKK >>>>>>>1111>>>>>>>");
                // Starts by assuming the board is empty, and the scan below clears the flag on the
                // first box that still shows an amount.
                Box_Blank = true;
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    Roullate00_SoundManager.Inst.PlaySFX(0);
                    hit.collider.gameObject.GetComponent<Roullate00_Bet_HightLight>().On_Click_Right_Mouse();

                    for (int i = 0; i < AllBox_LIST.Count; i++)
                    {
                        if (AllBox_LIST[i].Txt_MyBet.text != "")
                        {
                            Box_Blank = false;
                        }
                    }


                    // Repeat is offered only when the right click removed the last chip on the
                    // board. Otherwise it stays off so a replay cannot pile onto existing chips.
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

            // Press-and-hold repeat. With holdTime 0.4 at 60 frames per second, about 24 frames
            // pass before the first repeat, and after that one chip is added each frame while the
            // cursor stays over a box.
            if (Input.GetKey(KeyCode.Mouse0) && !held)
            {
                timer += Time.deltaTime;

                if (timer > startTime + holdTime)
                {
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (hit.collider != null)
                    {
                        Roullate00_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<Roullate00_Bet_HightLight>().ON_CLICK_LEFT_MOUSE_BUTTON();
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
    /// Sends the auto toggle state to the server, reading it from Toggle_AC.isOn.
    /// </summary>
    public void AC(bool ac)
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_AUTO_ON_OFF(Toggle_AC.isOn));
    }

    #endregion

    #region ---------POINTER ACTION HIGHTLIGHT-----------

    /// <summary>
    /// Turns on the highlight images for a named group of numbers when the pointer enters an
    /// outside bet. The keys "Even", "Odd", "Black_c" and "Red_c" differ from their list field
    /// names, and an unknown key does nothing.
    /// </summary>
    public void POINTER_ENTER_HIGHTLIGHT(string buttonName)
    {
        switch (buttonName)
        {
            case "_1st12":
                for (int i = 0; i < _1st12.Count; i++) { _1st12[i].GetComponent<Image>().enabled = true; }
                break;
            case "_2st12":
                for (int i = 0; i < _2st12.Count; i++) { _2st12[i].GetComponent<Image>().enabled = true; }
                break;
            case "_3st12":
                for (int i = 0; i < _3st12.Count; i++) { _3st12[i].GetComponent<Image>().enabled = true; }
                break;
            case "_1to18":
                for (int i = 0; i < _1to18.Count; i++) { _1to18[i].GetComponent<Image>().enabled = true; }
                break;
            case "_19to36":
                for (int i = 0; i < _19to36.Count; i++) { _19to36[i].GetComponent<Image>().enabled = true; }
                break;
            case "_2to1_1":
                for (int i = 0; i < _2to1_1.Count; i++) { _2to1_1[i].GetComponent<Image>().enabled = true; }
                break;
            case "_2to1_2":
                for (int i = 0; i < _2to1_2.Count; i++) { _2to1_2[i].GetComponent<Image>().enabled = true; }
                break;
            case "_2to1_3":
                for (int i = 0; i < _2to1_3.Count; i++) { _2to1_3[i].GetComponent<Image>().enabled = true; }
                break;
            case "Even":
                for (int i = 0; i < _Even.Count; i++) { _Even[i].GetComponent<Image>().enabled = true; }
                break;
            case "Odd":
                for (int i = 0; i < _ODD.Count; i++) { _ODD[i].GetComponent<Image>().enabled = true; }
                break;
            case "Black_c":
                for (int i = 0; i < _BlackChokadi.Count; i++) { _BlackChokadi[i].GetComponent<Image>().enabled = true; }
                break;
            case "Red_c":
                for (int i = 0; i < _RedChokadi.Count; i++) { _RedChokadi[i].GetComponent<Image>().enabled = true; }
                break;
        }
    }

    /// <summary>
    /// Mirror of POINTER_ENTER_HIGHTLIGHT that turns the same images off. Its case keys must stay
    /// identical to those in the enter method, or a highlight would stay lit.
    /// </summary>
    public void POINTER_EXIT_HIGHTLIGHT(string buttonName)
    {
        switch (buttonName)
        {
            case "_1st12":
                for (int i = 0; i < _1st12.Count; i++) { _1st12[i].GetComponent<Image>().enabled = false; }
                break;
            case "_2st12":
                for (int i = 0; i < _2st12.Count; i++) { _2st12[i].GetComponent<Image>().enabled = false; }
                break;
            case "_3st12":
                for (int i = 0; i < _3st12.Count; i++) { _3st12[i].GetComponent<Image>().enabled = false; }
                break;
            case "_1to18":
                for (int i = 0; i < _1to18.Count; i++) { _1to18[i].GetComponent<Image>().enabled = false; }
                break;
            case "_19to36":
                for (int i = 0; i < _19to36.Count; i++) { _19to36[i].GetComponent<Image>().enabled = false; }
                break;
            case "_2to1_1":
                for (int i = 0; i < _2to1_1.Count; i++) { _2to1_1[i].GetComponent<Image>().enabled = false; }
                break;
            case "_2to1_2":
                for (int i = 0; i < _2to1_2.Count; i++) { _2to1_2[i].GetComponent<Image>().enabled = false; }
                break;
            case "_2to1_3":
                for (int i = 0; i < _2to1_3.Count; i++) { _2to1_3[i].GetComponent<Image>().enabled = false; }
                break;
            case "Even":
                for (int i = 0; i < _Even.Count; i++) { _Even[i].GetComponent<Image>().enabled = false; }
                break;
            case "Odd":
                for (int i = 0; i < _ODD.Count; i++) { _ODD[i].GetComponent<Image>().enabled = false; }
                break;
            case "Black_c":
                for (int i = 0; i < _BlackChokadi.Count; i++) { _BlackChokadi[i].GetComponent<Image>().enabled = false; }
                break;
            case "Red_c":
                for (int i = 0; i < _RedChokadi.Count; i++) { _RedChokadi[i].GetComponent<Image>().enabled = false; }
                break;
        }
    }

    #endregion

    #region -------------Winning Hendle---------------
    /// <summary>
    /// Shows or hides the win marker. When shown, it is moved onto the bet box whose GameObject
    /// name equals Win_wheel_Number. If no name matches, the marker becomes visible at its previous
    /// position, and if several match, the last one in the list decides.
    /// </summary>
    public void Set_WinHendle(bool fl)
    {
        if (fl)
        {
            WinHendle.transform.localScale = Vector3.one;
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

    #region ------------------JOIN_OLD_GAME---------------------
    /// <summary>
    /// Rebuilds the table after joining a game already in progress. It fills balance, totals,
    /// result, history, ball and min/max labels from the server data, then sets the controls
    /// according to game_state and the remaining timer.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        // The loader is stopped first, so the screen is released even if a later parse throws.
        PreeLoader.Inst.Stop_Loader();

        Take = false;
        // Every field read in this method is converted to text and stripped at both ends of the
        // characters in Casino_Config.Inst.trim_char_arry. Numeric fields then go through
        // double.Parse or int.Parse, which throw on text that is not a number.
        string GameState = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!Take)
        {
            Win_wheel_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }
        else
        {
            if (PlayerPrefs.HasKey("lastWining_Number"))
            {
                Win_wheel_Number = PlayerPrefs.GetString("lastWining_Number");
            }
            else
            {
                Win_wheel_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));


        GameType_isBET = true;
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // A positive bet total from the server means the player already bet in this round, which
        // the restore block near the end relies on.
        if (TotalPlay_Chips > 0)
        {
            BetPlaced = true;
        }

        // ADD LASt result and Anim and Ball

        if (!Take)
        {
            ///HISTORRYYY
            Roullate00_NumberHistory_Manager.Inst.SET_HISTO(data);

            //REzult
            string currResult = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
            // The displayed result comes from element 9 of last_win_cards, taking the part before
            // the first '|'. For example an entry of 17|x yields "17". At least ten entries are
            // needed, and this value replaces the win_card read above.
            Win_wheel_Number = currResult;

            // During a spin the marker is shown on the last result. In any other state it is
            // hidden.
            if (GameState.Equals("start_spin"))
            {
                Set_WinHendle(true);
            }
            else
            {
                Set_WinHendle(false);
            }
            Roullate00_Result_Spinner.Inst.ResultBallSwap(currResult);
            Roullate00_ball.Inst.SET_BALL_ON_START(currResult);
        }
        else
        {
            ///HISTORRYYY
            JSONObject LastHist_Data = new JSONObject(PlayerPrefs.GetString("LastHist_Data"));
            string currResult = LastHist_Data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
            Win_wheel_Number = currResult;
            if (GameState.Equals("start_spin"))
            {
                Set_WinHendle(true);
            }
            else
            {
                Set_WinHendle(false);
            }
            Roullate00_Result_Spinner.Inst.ResultBallSwap(currResult);
            Roullate00_ball.Inst.SET_BALL_ON_START(currResult);
            Roullate00_NumberHistory_Manager.Inst.SET_HISTO(LastHist_Data);
        }


        SET_MIN_MAX(data.GetField("bet_config").GetField("min").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry),
            data.GetField("bet_config").GetField("min").GetField("out").ToString().Trim(Casino_Config.Inst.trim_char_arry),
            data.GetField("bet_config").GetField("max").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry),
            data.GetField("bet_config").GetField("max").GetField("out").ToString().Trim(Casino_Config.Inst.trim_char_arry));

        // Board_TEXT_DATA_SET runs after the total_wallet and win fields have been parsed, so the
        // labels show the server values.
        Board_TEXT_DATA_SET();
        if (GameState.Equals("game_timer_start"))
        {
            GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            // Betting is left open only when more than 10 seconds remain. For example a timer of
            // 25 unlocks the board, while a timer of 8 locks it and hides the win spinner. A timer
            // of 1 or less skips this setup entirely.
            if (GameMainTimer > 1)
            {

                TxtPlayChips.text = "0";
                //Join Bet
                if (GameMainTimer > 10)
                {
                    DISABLE_BUTTON_AFTER_10SEC(true);

                }
                else
                {
                    DISABLE_BUTTON_AFTER_10SEC(false);
                    Roullate00_Result_Spinner.Inst.Hide_WinSpinner();
                }

                Roullate00_Timer_hendler.Inst.StartTimerAnim(GameMainTimer, 60, true);
                BTN_REPET.interactable = false;
            }
        }
        else if (GameState.Equals("start_spin"))
        {
            // Joining mid-spin locks betting. With 5 or more seconds left the spinner animation is
            // played for the remaining time, otherwise the ball is placed straight on the result.
            DISABLE_BUTTON_AFTER_10SEC(false);
            GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            if (GameSpinTimer >= 5)
            {
                Roullate00_Spinner.Inst.AutomaticStartSpinner(GameSpinTimer);
            }
            else
            {
                Roullate00_ball.Inst.SET_BALL_ON_START(Win_wheel_Number);
            }
        }

        ///TAKE API CALL

        if (Take)
        {
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;
            if (PlayerPrefs.HasKey("lastChips_data"))
            {
                JSONObject savedIndexes = new JSONObject(PlayerPrefs.GetString("lastChips_data"));
                JSONObject savedAmounts = new JSONObject(PlayerPrefs.GetString("lastBet_data"));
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
            // Rejoin with bets already placed: the saved box positions and amounts from BET_SEND
            // are replayed onto the board, betting stays locked and Repeat is enabled. Nothing is
            // restored if the server reports no bet or nothing was saved.
            TakeAnimator.enabled = false;

            if (TotalPlay_Chips > 0)
            {
                if (PlayerPrefs.HasKey("lastChips_data"))
                {
                    // lastChips_data holds positions in AllBox_LIST and lastBet_data holds the
                    // matching amounts at the same index, so both arrays must have been written
                    // together.
                    JSONObject savedIndexes = new JSONObject(PlayerPrefs.GetString("lastChips_data"));
                    JSONObject savedAmounts = new JSONObject(PlayerPrefs.GetString("lastBet_data"));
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
                    DISABLE_BUTTON_AFTER_10SEC(false);
                    BTN_REPET.interactable = true;
                }
            }

        }

    }

    /// <summary>
    /// Refreshes the game ID and balance labels only, leaving the win label unchanged.
    /// </summary>
    public void Board_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
    }

    /// <summary>
    /// Same as Board_DATA_SET but also writes TotalWin_Chips to the win label.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        TxtWinChips.text = TotalWin_Chips.ToString();
    }

    /// <summary>
    /// Shows the table limits received from the server's bet_config, each prefixed with its IN or
    /// OUT label.
    /// </summary>
    public void SET_MIN_MAX(string min_IN, string min_OUT, string max_IN, string max_OUT)
    {
        TxtMin_IN.text = "IN :" + min_IN;
        TxtMin_OUT.text = "OUT :" + min_OUT;
        TxtMax_IN.text = "IN :" + max_IN;
        TxtMax_OUT.text = "OUT :" + max_OUT;
    }

    /// <summary>
    /// Single switch for betting. true re-enables mouse betting through CLICK_ACTION along with the
    /// Clear, Repeat, Double and Bet buttons, and false disables them all. Callers that want Repeat
    /// in a different state must set it after calling this.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        CLICK_ACTION = Enable_Disable;
        BTN_CLEAR.interactable = Enable_Disable;
        BTN_REPET.interactable = Enable_Disable;
        BTN_DOUBLE.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
    }
    #endregion ------------------------------

    #region -----------BUTTON ACTION-----------

    /// <summary>
    /// Asks every box to double its own chip amount. The balance is read back from its label with
    /// float.Parse, so the label must hold a plain number. For example a balance of 500 with a
    /// stake of 100 passes, while a balance of 50 does nothing.
    /// </summary>
    public void CLICK_DOUBLE()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);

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

    #region --------------CLAIM TICKET---------------
    /// <summary>
    /// A ticket code is sent only when it is longer than three characters. The loader is shown
    /// while the claim request is outstanding.
    /// </summary>
    public void TICKET_CLAIM()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);

        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_CLAIM_TICKET(InputTicket_Text.text));
        }
    }
    #endregion

    /// <summary>
    /// Clears every box, resets the play label, re-enables Repeat so the last sent bet can be
    /// restored, and refreshes the balance and win labels.
    /// </summary>
    public void CLICK_CLEAR()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);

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

    /// <summary>
    /// Clears every box without touching labels or buttons. START_MAIN_TIMER and TAKE use it at
    /// round changes.
    /// </summary>
    void CLEAR_FOR_NEW_ROUND()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }
    /// <summary>
    /// Replays the boxes in Last_BETBOX_LIST, each using its stored My_Last_BetValue. Repeat is
    /// then disabled, so one press adds the previous bet once. The same balance check as
    /// CLICK_DOUBLE applies.
    /// </summary>
    public void CLICK_REPET()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);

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
            }
        }
    }
    /// <summary>
    /// Acts only while Take is set. It clears the board, stops the take animation, re-enables
    /// Repeat and restores the Take button's colour and scale.
    /// </summary>
    public void TAKE()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);

        if (Take)
        {
            CLEAR_FOR_NEW_ROUND();
            TakeAnimator.enabled = false;
            BTN_REPET.interactable = true;
            BTN_TAKE.gameObject.GetComponent<Image>().color = Color.white;
            BTN_TAKE.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Collects every box that shows an amount into one ROULETTE_PLACE_BET message of the form
    /// data.card_details {boxName: amount}. For example a box named 17 showing 20 sends "17":20.
    /// The same boxes are remembered for Repeat and for restoring the board after a rejoin.
    /// </summary>
    public void BET_SEND()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);

        if (!Take)
        {
            JSONObject MY_BUTTON_SEND_DATA = new JSONObject();
            JSONObject job_0 = new JSONObject();
            JSONObject BET_JSON = new JSONObject();

            // TAKE API CALL DATAAAAA

            JSONObject lastChips_data = new JSONObject();
            JSONObject lastBet_data = new JSONObject();

            // The repeat list is emptied before scanning, so pressing Bet on an empty board sends
            // nothing but also clears what Repeat would replay. The saved PlayerPrefs values stay
            // as they were.
            Last_BETBOX_LIST.Clear();
            lastChips_data.Clear();
            lastBet_data.Clear();

            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                if (AllBox_LIST[i].Txt_MyBet.text != "")
                {
                    // The amount label must hold an integer, because int.Parse throws on anything
                    // else, such as a decimal amount.
                    BET_JSON.AddField(AllBox_LIST[i].name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                    AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;

                    //REPET
                    Last_BETBOX_LIST.Add(AllBox_LIST[i]);

                    //TAKE APICALL
                    lastChips_data.Add(i);
                    lastBet_data.Add(AllBox_LIST[i].Txt_MyBet.text);
                }
            }

            if (BET_JSON != null && BET_JSON.Count > 0)
            {
                MY_BUTTON_SEND_DATA.AddField("en", "ROULETTE_PLACE_BET");
                MY_BUTTON_SEND_DATA.AddField("_id", GS.Inst._userData.Id);
                job_0.AddField("card_details", BET_JSON);
                MY_BUTTON_SEND_DATA.AddField("data", job_0);
                // Adds the current auto toggle state so the server receives it with the bet.
                MY_BUTTON_SEND_DATA.AddField("AC", CHECK_AC());
                SocketHandler.Inst.SendData(MY_BUTTON_SEND_DATA);

                ///////////////TAKE API CALLLLL
                PlayerPrefs.SetString("lastChips_data", lastChips_data.ToString());
                PlayerPrefs.SetString("lastBet_data", lastBet_data.ToString());
                // Also stores the result shown at the moment of betting under lastWining_Number.
                PlayerPrefs.SetString("lastWining_Number", Win_wheel_Number);


                // With Print_V the board is cleared at once and betting stays open for another
                // bet. Otherwise the bet is marked as placed and betting is locked until
                // START_MAIN_TIMER unlocks it.
                if (GS.Inst.Print_V)
                {
                    Clear_Old_Bet_List();
                }
                else
                {
                    BetPlaced = true;
                    DISABLE_BUTTON_AFTER_10SEC(false);

                }
                // Enabled after the lock above, so Repeat stays usable even though
                // DISABLE_BUTTON_AFTER_10SEC turned it off.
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
    /// Returns the auto toggle state for the bet message.
    /// </summary>
    private bool CHECK_AC()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);

        bool auto_con = false;
        if (Toggle_AC.isOn) { auto_con = true; }
        else { auto_con = false; }
        return auto_con;
    }


    #endregion

    #region -----------MAIN TIMER-----------
    /// <summary>
    /// Opens a new betting phase. It cancels any round countdown, closes the congratulation popup,
    /// starts the timer animation from 0 to the server's timer and clears the board unless Take is
    /// set. Then it unlocks betting and hides the win marker.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data)
    {
        BetPlaced = false;
        STOP_ROUND_TIMER();
        Roullate00_Congratulation.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Roullate00_Timer_hendler.Inst.StartTimerAnim(0, GameMainTimer, false);
        if (!Take)
        {
            CLEAR_FOR_NEW_ROUND();
            TxtPlayChips.text = "0";
        }
        BetPlaced = false;
        DISABLE_BUTTON_AFTER_10SEC(true);
        Set_WinHendle(false);
    }
    #endregion

    #region -------------START NEW ROUND-----------

    /// <summary>
    /// Shows the server message with a countdown, for example msg "Next round" and time 5 give
    /// "Next round in 5", then 4, 3, 2, 1. The first tick comes one second after the call.
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        // Cancels any countdown still running, so two repeating invokes never decrement
        // RoundStartTimer twice per second.
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;

        // The method is named by string here and in CancelInvoke, so renaming start_roundtimer
        // silently stops the countdown.
        InvokeRepeating("start_roundtimer", 1, 1);
    }

    /// <summary>
    /// One countdown tick. When the count reaches zero or below, it stops the repeating invoke and
    /// replaces the message with the prompt to place chips.
    /// </summary>
    private void start_roundtimer()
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
    /// Cancels the countdown and clears its message and counter without showing any prompt.
    /// START_MAIN_TIMER and START_NEW_ROUND call it.
    /// </summary>
    private void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }
    #endregion ---------ROUND END START-SPIN----------

    #region -----------ROUND START SPIN-----------
    /// <summary>
    /// Stores the round result and reward before starting the spin animation for the given seconds.
    /// Win_wheel_Number must be set here, because WINNING_SCREEN and Set_WinHendle read it after
    /// the spin.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Win_wheel_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Roullate00_Spinner.Inst.AutomaticStartSpinner(GameSpinTimer);
    }
    #endregion ---------------------------------

    #region --------------CONGO WINNING AMOUNT--------------

    /// <summary>
    /// Parses the win amount, shows it in the congratulation popup and the win label, and saves the
    /// result number to PlayerPrefs. None of this runs while Take is set.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data)
    {
        if (!Take)
        {
            Take = false;
            TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            Roullate00_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
            TxtWinChips.text = TotalWin_Chips.ToString();
            PlayerPrefs.SetString("lastWining_Number", Win_wheel_Number);

            //START TAKE
            if (Take)
            {
                BTN_TAKE.interactable = true;
                TakeAnimator.enabled = true;
            }
            //END TAKE
        }
    }
    #endregion ------------------------------------------------

    #region ---------------------WINNJG SCREEN---------------

    /// <summary>
    /// Updates the next draw time and, unless Take is set, records history, plays the number sound
    /// and, one second later, the colour sound, then shows the win marker. A result missing from
    /// the table plays no sound, but the marker is still shown.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!Take)
        {
            PlayerPrefs.SetString("lastWining_Number", Win_wheel_Number);
            Roullate00_NumberHistory_Manager.Inst.SET_HISTO(data);

            // The number sound index equals the number itself, except that "00" uses 37. The
            // colour char is 'g' for "0" and "00" and 'r' or 'b' for every other number, as listed
            // case by case.
            switch (Win_wheel_Number)
            {
                case "00":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(37);
                    StartCoroutine(Play_Color_Voice('g'));
                    break;
                case "0":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(0);
                    StartCoroutine(Play_Color_Voice('g'));
                    break;
                case "1":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(1);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "2":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(2);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "3":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(3);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "4":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(4);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "5":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(5);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "6":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(6);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "7":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(7);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "8":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(8);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "9":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(9);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "10":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(10);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "11":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(11);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "12":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(12);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "13":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(13);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "14":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(14);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "15":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(15);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "16":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(16);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "17":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(17);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "18":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(18);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "19":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(19);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "20":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(20);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "21":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(21);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "22":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(22);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "23":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(23);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "24":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(24);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "25":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(25);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "26":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(26);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "27":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(27);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "28":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(28);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "29":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(29);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "30":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(30);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "31":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(31);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "32":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(32);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "33":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(33);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "34":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(34);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
                case "35":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(35);
                    StartCoroutine(Play_Color_Voice('b'));
                    break;
                case "36":
                    Roullate00_SoundManager.Inst.PlaySFX_NO(36);
                    StartCoroutine(Play_Color_Voice('r'));
                    break;
            }
            Set_WinHendle(true);
        }
    }

    /// <summary>
    /// Waits one second so the colour effect follows the number effect instead of overlapping it.
    /// 'g' and 'r' each pick their own effect, and any other char falls through to the last one.
    /// </summary>
    IEnumerator Play_Color_Voice(char v)
    {
        yield return new WaitForSeconds(1f);
        if (v.Equals('g'))
        {
            Roullate00_SoundManager.Inst.PlaySFX(4);

        }
        else if (v.Equals('r'))
        {
            Roullate00_SoundManager.Inst.PlaySFX(3);
        }
        else
        {
            Roullate00_SoundManager.Inst.PlaySFX(2);
        }
    }
    #endregion ----------------------------

    #region --------CLOSE GoAME-----------
    /// <summary>
    /// Clears the bet system state, shows the loader and asks the server to close the game. The
    /// loader stays up until something else hides it.
    /// </summary>
    public void CLOSE_GAME()
    {
        Roullate00_SoundManager.Inst.PlaySFX(0);
        Roullate00_EventSetup.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_CLOSE_GAME());
    }

    #endregion ----------------
}
