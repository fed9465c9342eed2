/*
 * Runs the client side of a roulette table with the numbers 0 to 36. It turns mouse clicks on
 * board boxes into chips and sends the placed chips to the server as one bet message. It also
 * applies server payloads for round countdown, betting timer, spin, win and reconnect to the
 * board's texts, buttons, timers and win marker. Chip amounts live in each
 * Roullate_0_Bet_Hightlight box's Txt_MyBet text and are read back from there. The last sent bet
 * is kept both in Last_BETBOX_LIST and in PlayerPrefs, so repeat and reconnect can rebuild it.
 * CLICK_ACTION and Take together decide whether board input and the action buttons respond.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Roullate_0_Manager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so other scripts can reach this manager through it only after it has
    /// woken; a later instance replaces an earlier one.
    /// </summary>
    public static Roullate_0_Manager Inst;

    /// <summary>
    /// CLICK_DOUBLE and CLICK_REPET compare this against the balance text, and they proceed only
    /// when the balance is at least this amount.
    /// </summary>
    public int Selected_Bet_Amount;
    [SerializeField] public Text TxtGameID;
    [SerializeField] public Text TxtTotalBalance;
    [SerializeField] public Text TxtWinChips;
    [SerializeField] public Text TxtPlayChips;
    /// <summary>
    /// Filled from the payload's next_deal_time field on reconnect and on the winning screen.
    /// </summary>
    [SerializeField] public Text Txt_DROW_TIME;
    [SerializeField] InputField InputTicket_Text;

    /// <summary>
    /// Every bet box on the board. A box's index here is what BET_SEND saves in lastChips0_data, so
    /// changing the order of this list changes which boxes a saved bet restores into.
    /// </summary>
    [SerializeField] List<Roullate_0_Bet_Hightlight> AllBox_LIST;
    public Text TxtAdminText;
    [SerializeField] Toggle Toggle_AC;
    [Header("---------MININUM MAXIMUM----------")]
    [SerializeField] Text TxtMin_IN;
    [SerializeField] Text TxtMin_OUT;
    [SerializeField] Text TxtMax_IN;
    [SerializeField] Text TxtMax_OUT;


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
    public List<Sprite> Selecetd_BET_Background_List;
    /// <summary>
    /// Boxes that held chips in the last sent or restored bet. BET_SEND and JOIN_OLD_GAME refill
    /// it, and CLICK_REPET replays it.
    /// </summary>
    [SerializeField] List<Roullate_0_Bet_Hightlight> Last_BETBOX_LIST;


    /// <summary>
    /// Winning number as a string. Set_WinHendle compares it with box GameObject names, and
    /// WINNING_SCREEN switches on it, so it must be the plain digits "0" to "36".
    /// </summary>
    public string Win_wheel_Number;
    /// <summary>
    /// Sent with the game-info request in Start.
    /// </summary>
    public bool GameType_isBET;
    /// <summary>
    /// Master switch for board clicks in Update; DISABLE_BUTTON_AFTER_10SEC sets it together with
    /// the action buttons.
    /// </summary>
    public bool CLICK_ACTION;

    public Button BTN_INFO;
    public Button BTN_CLEAR;
    public Button BTN_REPET;
    public Button BTN_DOUBLE;
    public Button BTN_BET;
    public Button BTN_TAKE;
    public Animator TakeAnimator;
    public bool Play_Plus;
    public GameObject WinHendle;
    /// <summary>
    /// Filled from the reward field in START_SPIN.
    /// </summary>
    public string X_Value;
    public double TotalWin_Chips;
    public double TotalPlay_Chips;
    /// <summary>
    /// GameMainTimer and GameSpinTimer hold the seconds read from server payloads; RoundStartTimer
    /// is the countdown that start_roundtimer lowers once per second.
    /// </summary>
    internal int GameMainTimer, GameSpinTimer, RoundStartTimer;
    /// <summary>
    /// While true, Update ignores board clicks, CLICK_DOUBLE, CLICK_CLEAR, CLICK_REPET and BET_SEND
    /// only play the click sound, and TAKE does its work.
    /// </summary>
    public bool Take;
    /// <summary>
    /// True once this round's bet has been sent or restored on reconnect; the betting timer start
    /// resets it.
    /// </summary>
    public bool BetPlaced;

    /// <summary>
    /// Shown after the "GAME ID : " prefix by the board text methods.
    /// </summary>
    public string GameID = "";

    string AdminMessage = "";



    /// <summary>
    /// Resets the round state and publishes the singleton before Start sends the first server
    /// request.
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

    // Start is called before the first frame update
    void Start()
    {
        // Requests game info with the bet-mode flag, then sends the current auto toggle state.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE0_GAME_INFO(GameType_isBET));
        AC(Toggle_AC.isOn);
    }

    /// <summary>
    /// Hold-to-repeat state. startTime marks the press, timer runs from it, and held is true when a
    /// new press may start.
    /// </summary>
    private float startTime, timer;
    /// <summary>
    /// Seconds a left press must be held before the left-click action repeats every frame.
    /// </summary>
    public float holdTime = 0.4f;
    private bool held = true;
    bool Box_Blank;
    // Update is called once per frame
    void Update()
    {
        // Mouse-up re-arms the press even while input is blocked, so a press that is released
        // during a locked period does not leave held false.
        if (Input.GetMouseButtonUp(0))
        {
            held = true;
        }

        // Board input is read only when clicks are enabled, Take is off and the info panel's x
        // scale is at or below zero, which is how that panel is treated as closed.
        if (CLICK_ACTION && Take == false && Roullate_0_GameInfo_Manager.Inst.transform.localScale.x <= 0)
        {
            if (Input.GetMouseButtonDown(0) && held == true)
            {
                startTime = Time.time;
                timer = startTime;
                held = false;
                // A 2D raycast with a zero direction returns the collider under the pointer. Every
                // collider it can hit must carry Roullate_0_Bet_Hightlight, because the
                // GetComponent result is used without a check.
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    Roullate_0_SoundManager.Inst.PlaySFX(0);
                    hit.collider.gameObject.GetComponent<Roullate_0_Bet_Hightlight>().ON_CLICK_LEFT_MOUSE_BUTTON();
                    // A new chip turns repeat off, so the last bet cannot be replayed on top of
                    // chips that are already on the board.
                    if (BTN_REPET.interactable == true)
                    {
                        BTN_REPET.interactable = false;
                    }
                }
            }


            // Right click runs the box's right-click handler and then rescans every box. Repeat
            // becomes available only when no box has any Txt_MyBet text left; a single chip
            // anywhere keeps it off.
            if (Input.GetMouseButtonDown(1))
            {
                Box_Blank = true;
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    Roullate_0_SoundManager.Inst.PlaySFX(0);
                    hit.collider.gameObject.GetComponent<Roullate_0_Bet_Hightlight>().On_Click_Right_Mouse();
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


            // While the left button stays down after a press, timer adds each frame's time. Once
            // it passes startTime + holdTime, the left-click handler fires on every frame that the
            // ray hits a box. For example, at 60 fps and holdTime 0.4, repeats begin after about
            // 24 frames and then arrive about 60 times a second.
            if (Input.GetKey(KeyCode.Mouse0) && held == false)
            {
                timer += Time.deltaTime;
                if (timer > startTime + holdTime)
                {
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (hit.collider != null)
                    {
                        Roullate_0_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<Roullate_0_Bet_Hightlight>().ON_CLICK_LEFT_MOUSE_BUTTON();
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
    /// Sends the auto flag to the server, reading it from Toggle_AC.isOn at call time.
    /// </summary>
    public void AC(bool ac)
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE0_AUTO_ON_OFF(Toggle_AC.isOn));
    }

    /// <summary>
    /// Switches on the Image of every object in the named group. The keys "Even", "Odd", "Black_c"
    /// and "Red_c" differ from the field names, and an unknown name changes nothing.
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
            default:
                break;
        }
    }
    /// <summary>
    /// Mirror of POINTER_ENTER_HIGHTLIGHT: it disables the same group's images, with the same keys.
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
            default:
                break;
        }
    }
    /// <summary>
    /// With true, shows the win marker at full scale and moves it onto the box whose GameObject
    /// name equals Win_wheel_Number. If several boxes match, the last one wins; if none matches,
    /// the marker stays visible where it was. With false, scaling it to zero hides it.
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

    #region GAMERECONNECT
    /// <summary>
    /// Rebuilds the screen after a reconnect. It stops the loader, reads the state, id, winning
    /// number, wallet and round totals, then sets the history, ball and win marker and refreshes
    /// the board texts. After that it applies the state's timer and button rules, and finally
    /// restores the chips shown on the board from PlayerPrefs.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();
        Take = false;
        // Only "game_timer_start" and "start_spin" change timers and buttons below; any other
        // state skips that switch.
        string GameState = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!Take)
        {
            Win_wheel_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }
        else
        {
            if (PlayerPrefs.HasKey("lastWining0_Number"))
            {
                Win_wheel_Number = PlayerPrefs.GetString("lastWining0_Number");
            }
            else
            {
                Win_wheel_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        // double.Parse uses the current culture and throws if the trimmed field is not a number.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GameType_isBET = true;
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // A stake reported by the server for this round counts as an already placed bet, unless
        // GS.Inst.Print_V is set.
        if (TotalPlay_Chips > 0 && GS.Inst.Print_V == false)
        {
            BetPlaced = true;
        }
        //previous 10 result history
        if (!Take)
        {

            Roullate_0_10Card_History.Inst.SET_HISTO(data);
            if (GameState.Equals("start_spin"))
            {
                Set_WinHendle(true);
            }
            else
            {
                Set_WinHendle(false);
            }

            // Takes the tenth entry of last_win_cards and keeps the part before its first '|', so
            // the payload needs at least ten entries.
            string WIN_NUMBER = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split(new char[] { '|' })[0];
            Roullate_0_Ball.Inst.SET_BALL_ON_START(WIN_NUMBER);
        }
        else
        {
            JSONObject SET_LAST_DATA;
            if (PlayerPrefs.HasKey("LastHist0_Data"))
            {
                if (PlayerPrefs.GetString("LastHist0_Data") != "null")
                {
                    SET_LAST_DATA = new JSONObject(PlayerPrefs.GetString("LastHist0_Data"));
                }
                else
                {
                    SET_LAST_DATA = data;
                }
            }
            else
            {
                SET_LAST_DATA = data;
            }

            string WIN_NUMBER = SET_LAST_DATA.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split(new char[] { '|' })[0];
            if (GameState.Equals("start_spin"))
            {
                Set_WinHendle(true);
            }
            else
            {
                Set_WinHendle(false);
            }
            Roullate_0_Ball.Inst.SET_BALL_ON_START(WIN_NUMBER);
            Roullate_0_10Card_History.Inst.SET_HISTO(SET_LAST_DATA);
        }
        Debug.Log("DASHBOARD>>>>>>>>>>>>>");

        // Runs after the wallet and win values are parsed, so the texts show the reconnect values.
        Board_TEXT_DATA_SET();
        //Raw State Definition
        switch (GameState)
        {
            case "game_timer_start":
                // The board only changes when more than 1 second is left; with 1 or less, this
                // state leaves everything as it was.
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                if (GameMainTimer > 1)
                {
                    TxtPlayChips.text = "0";
                    TxtAdminText.text = "Place your chips";
                    // Ten seconds or fewer left locks board clicks and the action buttons. For
                    // example, timer 8 disables them and timer 25 enables them.
                    if (GameMainTimer <= 10)
                    {
                        DISABLE_BUTTON_AFTER_10SEC(false);
                    }
                    else
                    {
                        DISABLE_BUTTON_AFTER_10SEC(true);
                    }
                    Roullate_0_TimerHendler.Inst.StartTimerAnim(GameMainTimer, 60, true);
                    // Repeat is forced off last, which overrides the enable done just above.
                    BTN_REPET.interactable = false;
                }

                break;
            case "start_spin":
                // During a spin, board clicks and the action buttons are locked.
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                // With 5 or more seconds left, the spinner animation runs for that time. With
                // less, for example 3, the ball is placed straight on the winning number.
                if (GameSpinTimer >= 5)
                {
                    Roullate_0_Spinner.Inst.AutomaticStartSpinner(GameSpinTimer);
                }
                else
                {
                    Roullate_0_Ball.Inst.SET_BALL_ON_START(Win_wheel_Number);

                }
                break;
            default:
                break;
        }

        //Recconnect Taking And View Setup 
        if (Take)
        {
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;
            if (PlayerPrefs.HasKey("lastChips0_data"))
            {
                JSONObject old_chips_data = new JSONObject(PlayerPrefs.GetString("lastChips0_data"));
                JSONObject Old_Chips_amount = new JSONObject(PlayerPrefs.GetString("lastBet0_data"));
                Last_BETBOX_LIST.Clear();
                for (int i = 0; i < old_chips_data.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(old_chips_data[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = Old_Chips_amount[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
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
            // Chips are restored only when the server reports a stake for this round and Print_V
            // is off.
            if (TotalPlay_Chips > 0 && GS.Inst.Print_V == false)
            {

                if (PlayerPrefs.HasKey("lastChips0_data"))
                {
                    // lastChips0_data holds AllBox_LIST indexes and lastBet0_data holds the
                    // amounts in the same order, both written by BET_SEND. For example, [3,17]
                    // with ["10","50"] gives box 3 a last value of "10" and box 17 a last value of
                    // "50".
                    JSONObject old_chips_data = new JSONObject(PlayerPrefs.GetString("lastChips0_data"));
                    JSONObject Old_Chips_amount = new JSONObject(PlayerPrefs.GetString("lastBet0_data"));
                    Last_BETBOX_LIST.Clear();
                    for (int i = 0; i < old_chips_data.Count; i++)
                    {
                        Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(old_chips_data[i].ToString())]);
                        Last_BETBOX_LIST[i].My_Last_BetValue = Old_Chips_amount[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                    }
                    TxtPlayChips.text = "0";
                    for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
                    {
                        Last_BETBOX_LIST[i].REPET_LAST_BET_Start();
                    }
                    // The restored bet is already placed, so board clicks and buttons are locked,
                    // and then repeat alone is turned back on.
                    DISABLE_BUTTON_AFTER_10SEC(false);
                    BTN_REPET.interactable = true;
                }

            }


        }
    }
    #endregion

    #region Board And TEXT SET
    /// <summary>
    /// Same as Board_TEXT_DATA_SET but leaves the win text untouched.
    /// </summary>
    public void Board_DATA()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
    }
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        TxtWinChips.text = TotalWin_Chips.ToString();
    }

    /// <summary>
    /// Min texts get "IN :" or "OUT :" prefixes; the values are shown exactly as passed.
    /// </summary>
    public void SET_MIN_MAX(string min_IN, string min_OUT, string max_IN, string max_OUT)
    {
        TxtMin_IN.text = "IN :" + min_IN;
        TxtMin_OUT.text = "OUT :" + min_OUT;
        TxtMax_IN.text = "IN :" + max_IN;
        TxtMax_OUT.text = "OUT :" + max_OUT;
    }
    #endregion

    #region CLICK ACTION

    /// <summary>
    /// Passing true enables board clicks and the clear, repeat, double and bet buttons; false
    /// disables all of them. The take button is not touched.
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
    /// The balance is parsed from the on-screen text, so that text must hold a plain number or
    /// float.Parse throws. Each box is asked to double only when the balance is above zero and at
    /// least Selected_Bet_Amount.
    /// </summary>
    public void CLICK_DOUBLE()
    {
        Roullate_0_SoundManager.Inst.PlaySFX(0);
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
    /// Clears every box, resets the play-chips text, makes repeat available again and refreshes the
    /// board texts.
    /// </summary>
    public void CLICK_CLEAR()
    {
        Roullate_0_SoundManager.Inst.PlaySFX(0);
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
    /// Clears the boxes only, leaving texts and buttons as they are; used when a new round or a
    /// take starts.
    /// </summary>
    void CLEAR_FOR_NEW_ROUND()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }
    /// <summary>
    /// Replays Last_BETBOX_LIST when the on-screen balance is above zero and at least
    /// Selected_Bet_Amount. With an empty list, it only resets the play-chips text and turns repeat
    /// off.
    /// </summary>
    public void CLICK_REPET()
    {
        Roullate_0_SoundManager.Inst.PlaySFX(0);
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
                // Replayed chips are not yet sent, so BetPlaced goes back to false until BET_SEND
                // runs.
                BetPlaced = false;
            }
        }
    }
    /// <summary>
    /// Acts only while Take is true: it clears the boxes, stops the take animation, re-enables
    /// repeat and restores the take button's colour and scale.
    /// </summary>
    public void TAKE()
    {
        Roullate_0_SoundManager.Inst.PlaySFX(0);

        if (Take)
        {
            CLEAR_FOR_NEW_ROUND();
            TakeAnimator.enabled = false;
            BTN_REPET.interactable = true;
            BTN_TAKE.transform.gameObject.GetComponent<Image>().color = Color.white;
            BTN_TAKE.transform.localScale = Vector3.one;
        }

    }
    /// <summary>
    /// Collects every box with a non-empty Txt_MyBet into card_details, keyed by the box's
    /// GameObject name. Each amount goes through int.Parse, so box texts must be whole numbers.
    /// </summary>
    public void BET_SEND()
    {
        Roullate_0_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            JSONObject wrapperData = new JSONObject();
            JSONObject mainData = new JSONObject();
            JSONObject child = new JSONObject();
            JSONObject Chips = new JSONObject();
            JSONObject Chips_Amount = new JSONObject();
            // The last-bet list is emptied before the scan. If no box holds chips, it stays empty,
            // nothing is sent, and a later repeat has nothing to replay.
            Last_BETBOX_LIST.Clear();
            Chips.Clear();
            Chips_Amount.Clear();
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                if (AllBox_LIST[i].Txt_MyBet.text != "")
                {
                    child.AddField(AllBox_LIST[i].name, (int.Parse(AllBox_LIST[i].Txt_MyBet.text)));
                    AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                    Last_BETBOX_LIST.Add(AllBox_LIST[i]);
                    // Chips and Chips_Amount grow in parallel, index and amount at the same
                    // position; JOIN_OLD_GAME relies on that pairing.
                    Chips.Add(i);
                    Chips_Amount.Add(AllBox_LIST[i].Txt_MyBet.text);
                }
            }

            // Comparing with "null" is the test used for no box having been added to child.
            if (child.ToString() != "null")
            {
                // Message shape: en, _id, data.card_details mapping box name to amount, and AC.
                // For example, 10 chips on the box named "17" are sent as card_details {"17":10}.
                wrapperData.AddField("en", "ROULETTE_ZERO_PLACE_BET");
                wrapperData.AddField("_id", GS.Inst._userData.Id);
                mainData.AddField("card_details", child);
                wrapperData.AddField("data", mainData);
                wrapperData.AddField("AC", CHECK_AC());
                SocketHandler.Inst.SendData(wrapperData);
                // Saved so that JOIN_OLD_GAME can put the same chips back after a reconnect.
                PlayerPrefs.SetString("lastChips0_data", Chips.ToString());
                PlayerPrefs.SetString("lastBet0_data", Chips_Amount.ToString());
                PlayerPrefs.SetString("lastWining0_Number", Win_wheel_Number);
                // With Print_V set, the board is cleared right after sending and input stays open;
                // otherwise the bet is marked placed and input is locked for the rest of the
                // round.
                if (GS.Inst.Print_V == true)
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
    /// Returns the auto toggle's state and also plays the click sound on every call.
    /// </summary>
    private bool CHECK_AC()
    {
        Roullate_0_SoundManager.Inst.PlaySFX(0);
        bool ac = false;
        if (Toggle_AC.isOn)
        {
            ac = true;
        }
        else
        {
            ac = false;
        }
        return ac;
    }
    #endregion

    #region New Round Start Methods
    /// <summary>
    /// Opens the betting phase. It cancels any round countdown, closes the congratulation panel and
    /// starts the timer animation. Unless Take is on, it clears the board. It then unlocks input
    /// and hides the win marker.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data)
    {
        BetPlaced = false;
        STOP_ROUND_TIMER();
        Roullate_0_Congratulation.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Roullate_0_TimerHendler.Inst.StartTimerAnim(0, GameMainTimer, false);
        if (!Take)
        {
            CLEAR_FOR_NEW_ROUND();
            TxtPlayChips.text = "0";
            BetPlaced = false;
        }
        BetPlaced = false;
        DISABLE_BUTTON_AFTER_10SEC(true);
        Set_WinHendle(false);
    }

    /// <summary>
    /// STOP_ROUND_TIMER runs first so two repeating countdowns never run together. The first tick
    /// comes one second after the call, and later ticks follow every second.
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        InvokeRepeating("start_roundtimer", 1, 1);

    }

    /// <summary>
    /// Example: time 3 with msg "Next" shows "Next in 3", then "Next in 2", then "Next in 1", and
    /// on the third tick "Place your chips". The "in 0" text is overwritten in the same tick. A
    /// starting time of 0 or less stops at the first tick.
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
    /// CancelInvoke is matched by method name, so the string must stay equal to start_roundtimer's
    /// name.
    /// </summary>
    void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }
    #endregion

    #region START_SPIN
    /// <summary>
    /// Stores the winning number and reward before the spinner starts, so WINNING_SCREEN and
    /// Set_WinHendle read the new values.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Win_wheel_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Roullate_0_Spinner.Inst.AutomaticStartSpinner(GameSpinTimer);
    }
    #endregion

    #region CONGO_WINNING
    /// <summary>
    /// Parses win_amount, opens the congratulation panel with it, updates the win text and saves
    /// the winning number for reconnect.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data)
    {
        if (!Take)
        {
            Take = false;
            TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            Roullate_0_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
            TxtWinChips.text = TotalWin_Chips.ToString();
            PlayerPrefs.SetString("lastWining0_Number", Win_wheel_Number);
            if (Take)
            {
                BTN_TAKE.interactable = true;
                TakeAnimator.enabled = true;
            }
        }
    }
    #endregion

    #region WINNING_SCREEN
    /// <summary>
    /// Works from the Win_wheel_Number stored by START_SPIN or JOIN_OLD_GAME, not from a field of
    /// this payload. It plays the number's sound and then, one second later, its colour sound. A
    /// number outside 0 to 36 matches no case, so no sound plays, but the marker is still shown.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {

        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!Take)
        {
            PlayerPrefs.SetString("lastWining0_Number", Win_wheel_Number);
            Roullate_0_10Card_History.Inst.SET_HISTO(data);
            // Colour letters follow the standard roulette layout: 'g' for 0, 'r' for the red
            // numbers and 'b' for the black ones.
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
            Set_WinHendle(true);
        }
    }

    /// <summary>
    /// Waits one second so the colour call follows the number call. 'g' plays effect 4, 'r' plays
    /// effect 3, and any other letter plays effect 2. As a coroutine on this MonoBehaviour, it
    /// stops if the object is disabled during the wait.
    /// </summary>
    IEnumerator Play_Color_Voice(char v)
    {
        yield return new WaitForSeconds(1f);
        if (v.Equals('g'))
        {
            Roullate_0_SoundManager.Inst.PlaySFX(4);
        }
        else if (v.Equals('r'))
        {
            Roullate_0_SoundManager.Inst.PlaySFX(3);
        }
        else
        {
            Roullate_0_SoundManager.Inst.PlaySFX(2);
        }
    }
    #endregion WINNING_SCREEN
    /// <summary>
    /// Clears the shared bet system, shows the loader and tells the server to close the game.
    /// </summary>
    public void CLOSE_GAME()
    {
        Roullate_0_EventSystem.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE0_CLOSE_GAME());
    }

}
