/*
 * Drives one table of the Sorat number game on the client. On start it asks the server for game
 * info, rebuilds the table when joining a running game, and reacts to the server's round events:
 * main timer, new round countdown, spin, winning screen and win amount. Between those events,
 * Update turns mouse clicks on the number boxes into bet changes, and BET_SEND packs the boxes'
 * bets into a LUCKY_SORAT_PLACE_BET message. The last bet's box indexes and amounts, and the last
 * win number, are kept in PlayerPrefs so that repeat and rejoin can restore them. CLICK_ACTION and
 * DISABLE_BUTTON_AFTER_10SEC gate all betting input.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Sorat_Manager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, which Unity runs before any Start, so other scripts reaching it from their
    /// Start already see this instance.
    /// </summary>
    public static Sorat_Manager Inst;
    /// <summary>
    /// The bet size that the double and repeat actions compare against the displayed balance before
    /// they act.
    /// </summary>
    public int Selected_Bet_Amount;

    public string GameID = "";
    internal int GameMainTimer;
    internal int GameSpinTimer;
    internal int RoundStartTimer;
    private string AdminMessage = "";

    public JSONObject Last_BetSelected_List = new JSONObject();

    internal string Win_Number;
    public string X_Value;

    /// <summary>
    /// Sent as true with the initial game info request, and set to false once an old game is
    /// joined.
    /// </summary>
    public bool GameType_isBET;
    /// <summary>
    /// Master switch for box clicks in Update; DISABLE_BUTTON_AFTER_10SEC sets it together with the
    /// betting buttons.
    /// </summary>
    public bool CLICK_ACTION;
    public Button BTN_INFO;
    public Button BTN_CLEAR;
    public Button BTN_REPET;
    public Button BTN_DOUBLE;
    public Button BTN_BET;
    public Button BTN_TAKE;

    [SerializeField]
    private Sorat_Spinner Spinner;
    [SerializeField]
    private Sorat_Timmerhendler TimerHendler;
    [SerializeField]
    private List<Sorat_0_To_9_NumberHendler> AllBox_LIST;
    [SerializeField]
    private GameObject SpinX_Value_OBJ;
    [SerializeField]
    private Text Txt_CenterSpin_Number;

    public List<Sprite> Selecetd_BET_Background_List;

    [SerializeField]
    private InputField InputTicket_Text;
    [SerializeField]
    private GameObject ClaimBox;

    public Animator TakeAnimator;
    public Text TxtAdminText;

    [SerializeField]
    private Toggle Toggle_AC;

    [SerializeField]
    public Text TxtGameID;
    [SerializeField]
    public Text TxtTotalBalance;
    [SerializeField]
    public Text TxtWinChips;
    [SerializeField]
    public Text TxtPlayChips;
    [SerializeField]
    public Text Txt_DROW_TIME;
    [SerializeField]
    private GameObject Spinner_Circle;

    /// <summary>
    /// Boxes that held a bet in the last sent or restored bet, in board order; the repeat action
    /// replays exactly these.
    /// </summary>
    [SerializeField]
    private List<Sorat_0_To_9_NumberHendler> Last_BETBOX_LIST;

    public double TotalWin_Chips;
    public double TotalPlay_Chips;

    public bool Play_Plus;
    public bool Take;
    public bool BetPlaced;

    /// <summary>
    /// Seconds the left button must stay down before every frame starts adding another click to the
    /// box under the pointer.
    /// </summary>
    public float holdTime = 0.4f;
    /// <summary>
    /// True when a new left press may register; it is cleared on press and set again on button
    /// release.
    /// </summary>
    private bool held = true;
    private float startTime;
    private float timer;


    [Header("---------MININUM MAXIMUM----------")]
    [SerializeField]
    private Text TxtMin_IN;
    [SerializeField]
    private Text TxtMax_IN;

    /// <summary>
    /// Scratch flag for the right click check of whether every box is now empty.
    /// </summary>
    private bool Box_Blank;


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
        // With Print_V the bet button is shown; otherwise it is scaled to zero. The claim box is
        // hidden in both cases.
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

        // Asks the server for the game state, then reports the current auto toggle so the server
        // matches the UI.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_GAME_INFO(GameType_isBET));
        AC(Toggle_AC.isOn);
    }


    void Update()
    {
        // Checked before the CLICK_ACTION gate, so a release rearms clicks even while betting is
        // locked.
        if (Input.GetMouseButtonUp(0))
        {
            held = true;
        }
        if (CLICK_ACTION)
        {
            // Clicks count only when take mode is off and the Sorat_GameInfo panel is scaled shut
            // (x scale 0 or below).
            if (!Take && Sorat_GameInfo.Inst.transform.localScale.x <= 0)
            {
                if (Input.GetMouseButtonDown(0) && held)
                {
                    startTime = Time.time;
                    timer = startTime;
                    held = false;

                    // A 2D raycast with zero direction just picks the collider under the pointer;
                    // every hit object is expected to carry a Sorat_0_To_9_NumberHendler.
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

                    if (hit.collider != null)
                    {
                        Lucky12_SoundManager.Inst.PlaySFX(0);
                        TxtWinChips.text = "0";
                        hit.collider.gameObject.GetComponent<Sorat_0_To_9_NumberHendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                        if (BTN_REPET.interactable)
                        {
                            BTN_REPET.interactable = false;
                        }

                    }

                }

                if (Input.GetMouseButtonDown(1))
                {
                    // A right click removes from the hit box, then scans all boxes; repeat is
                    // enabled only when none of them still shows a bet.
                    Box_Blank = true;
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

                    if (hit.collider != null)
                    {
                        Lucky12_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<Sorat_0_To_9_NumberHendler>().On_Click_Right_Mouse();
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
                // Hold to bet: timer starts at the press time and grows by deltaTime. With
                // holdTime 0.4, every frame after 0.4 seconds of holding adds one more click to
                // whatever box is under the pointer.
                if (Input.GetKey(KeyCode.Mouse0) && held == false)
                {
                    timer += Time.deltaTime;
                    if (timer > startTime + holdTime)
                    {

                        RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

                        if (hit.collider != null)
                        {
                            Lucky12_SoundManager.Inst.PlaySFX(0);
                            hit.collider.gameObject.GetComponent<Sorat_0_To_9_NumberHendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                            if (BTN_REPET.interactable)
                            {
                                BTN_REPET.interactable = false;
                            }
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Sends the toggle's current isOn state rather than the passed value, so the result is the
    /// same whether the toggle event calls it or Start does.
    /// </summary>
    public void AC(bool ac)
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_AUTO_ON_OFF(Toggle_AC.isOn));
    }

    /// <summary>
    /// Locks or unlocks every betting input at once: box clicks plus the clear, repeat, double and
    /// bet buttons. It has no timing of its own; callers such as JOIN_OLD_GAME choose when, for
    /// example locking once 10 or fewer seconds remain.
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
    /// Sends the current board as a bet; does nothing in take mode.
    /// </summary>
    public void BET_SEND()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            JSONObject sendData = new JSONObject();
            JSONObject withCardDetailsAmount = new JSONObject();
            JSONObject OneCard_details = new JSONObject();
            JSONObject clickedIndexes = new JSONObject();
            JSONObject BETBOX_Value = new JSONObject();


            Last_BETBOX_LIST.Clear();
            clickedIndexes.Clear();
            BETBOX_Value.Clear();


            // Only boxes with non-empty bet text go into the message, keyed by the box object's
            // name, with the amount parsed as an int. For example, 10 on box 2 and 20 on box 5
            // give card_details with those two names, lastChipsSR_data [2,5] and lastBetSR_data
            // ["10","20"].
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                if (AllBox_LIST[i].Txt_MyBet.text != "")
                {
                    OneCard_details.AddField(AllBox_LIST[i].name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                    AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                    Last_BETBOX_LIST.Add(AllBox_LIST[i]);

                    // Index and amount are appended in the same step, so entry i of one list
                    // matches entry i of the other; JOIN_OLD_GAME reads them back by position.
                    BETBOX_Value.Add(AllBox_LIST[i].Txt_MyBet.text);
                    clickedIndexes.Add(i);

                }
            }
            // Nothing is sent or saved when the details object still serializes to "null", which
            // is the check used for a board with no filled box.
            if (OneCard_details.ToString() != "null")
            {
                sendData.AddField("en", "LUCKY_SORAT_PLACE_BET");
                sendData.AddField("_id", GS.Inst._userData.Id);
                withCardDetailsAmount.AddField("card_details", OneCard_details);
                sendData.AddField("data", withCardDetailsAmount);

                sendData.AddField("AC", CHECK_AC());

                SocketHandler.Inst.SendData(sendData);
                PlayerPrefs.SetString("lastChipsSR_data", clickedIndexes.ToString());
                PlayerPrefs.SetString("lastBetSR_data", BETBOX_Value.ToString());
                PlayerPrefs.SetString("lastWiningSR_Number", Win_Number);
                // With Print_V the board is cleared right after sending. Otherwise the bet stays
                // on the board and input is locked until START_MAIN_TIMER unlocks it.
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

    private void Clear_Old_Bet_List()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    /// <summary>
    /// Returns the auto toggle state for the "AC" field of the bet message, and also plays the
    /// click sound.
    /// </summary>
    private bool CHECK_AC()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        bool Auto_CAshout = false;
        if (Toggle_AC.isOn)
        {
            Auto_CAshout = true;
        }
        else
        {
            Auto_CAshout = false;
        }
        return Auto_CAshout;
    }

    /// <summary>
    /// Rebuilds the table after joining a running game. It first loads the wallet, bet and win
    /// totals, draw time, limits and history from the payload, then applies the timer state from
    /// game_state, then replays any stored last bet.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();

        Take = false;
        string gameState = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!Take)
        {
            // A stored last win number takes precedence over the payload's win_card.
            if (!PlayerPrefs.HasKey("lastWiningSR_Number"))
                Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
            else
                Win_Number = PlayerPrefs.GetString("lastWiningSR_Number");
        }

        // The wallet total goes into the shared user data, which both board refresh methods
        // display.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));

        GameType_isBET = false;
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        SET_MIN_MAX(data.GetField("bet_config").GetField("min").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry), data.GetField("bet_config").GetField("max").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry));


        // A positive bet total on this game, without Print_V, marks the bet as already placed
        // before the rejoin.
        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
        {
            BetPlaced = true;
        }
        if (!Take)
        {
            Sorat_History.Inst.SET_HISTO(data);
        }
        else
        {
            // The history saved by SET_HISTO is used only if it exists and is not the text "null";
            // otherwise the payload is used.
            if (PlayerPrefs.HasKey("LastHistSR_Data") && PlayerPrefs.GetString("LastHistSR_Data") != "null")
            {
                JSONObject data_Store = new JSONObject(PlayerPrefs.GetString("LastHistSR_Data"));
                Sorat_History.Inst.SET_HISTO(data_Store);
            }
            else
            {
                Sorat_History.Inst.SET_HISTO(data);
            }
        }

        Board_TEXT_DATA_SET();

        // With game_timer_start, a timer of 25 unlocks betting, 8 locks it, and 1 or less changes
        // nothing. With start_spin, input is locked and the spin timer is stored. Any other state
        // skips both.
        switch (gameState)
        {
            case "game_timer_start":

                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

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
                    TimerHendler.StartTimerAnim(GameMainTimer, 60, true);
                    BTN_REPET.interactable = false;
                }
                break;

            case "start_spin":

                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                break;
        }

        if (Take)
        {
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;
            if (PlayerPrefs.HasKey("lastChipsSR_data"))
            {
                // Restoring needs lastBetSR_data to hold at least as many entries as
                // lastChipsSR_data, and each stored index to be within AllBox_LIST.
                JSONObject data_BETPAD = new JSONObject(PlayerPrefs.GetString("lastChipsSR_data"));
                JSONObject data_BET = new JSONObject(PlayerPrefs.GetString("lastBetSR_data"));


                Last_BETBOX_LIST.Clear();
                for (int i = 0; i < data_BETPAD.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(data_BETPAD[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = data_BET[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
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
            // Replays the stored bet onto the boxes only when the server reports a bet on this
            // game. Input is then locked as after a sent bet, with only the repeat button left
            // usable.
            if (TotalPlay_Chips > 0 && !GS.Inst.Print_V && PlayerPrefs.HasKey("lastChipsSR_data") && !GS.Inst.Print_V)
            {
                Last_BETBOX_LIST.Clear();
                JSONObject data_BETPAD = new JSONObject(PlayerPrefs.GetString("lastChipsSR_data"));
                JSONObject data_BET = new JSONObject(PlayerPrefs.GetString("lastBetSR_data"));

                for (int i = 0; i < data_BETPAD.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(data_BETPAD[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = data_BET[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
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


    public void SET_MIN_MAX(string min_IN, string max_IN)
    {
        TxtMin_IN.text = min_IN;
        TxtMax_IN.text = max_IN;
    }

    /// <summary>
    /// Same as Board_TEXT_DATA_SET, except the win amount text is left alone.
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
        TxtWinChips.text = TotalWin_Chips.ToString();
    }

    /// <summary>
    /// Sets the wheel directly to a fixed Z rotation for each digit string "0" to "9"; any other
    /// string leaves the rotation as it is.
    /// </summary>
    public void SET_SPIN_AT_START(string no)
    {
        switch (no)
        {
            case "0":
                {
                    Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, -144f);
                }
                break;
            case "1":
                {
                    Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 108f);
                }
                break;
            case "2":
                {
                    Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 180f);
                }
                break;
            case "3":
                {
                    Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 252f);
                }
                break;
            case "4":
                {
                    Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 326f);
                }
                break;
            case "5":
                {
                    Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 431f);
                }
                break;
            case "6":
                {
                    Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 144f);
                }
                break;
            case "7":
                {
                    Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 35f);
                }
                break;
            case "8":
                {
                    Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 288f);
                }
                break;
            case "9":
                {
                    Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 0f);
                }
                break;
        }
    }

    /// <summary>
    /// Starts a betting phase: clears win highlights, cancels any countdown, closes the
    /// congratulation popup, runs the timer animation from the payload's timer and unlocks input.
    /// The boxes are cleared only outside take mode.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data)
    {
        BetPlaced = false;
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(3);
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].Reset_WinAnim();
        }
        STOP_ROUND_TIMER();
        Sorat_Congratulation.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0, GameMainTimer, false);
        if (!Take)
        {
            CLEAR_FOR_NEW_ROUND();
            TxtPlayChips.text = "0";
            BetPlaced = false;
        }
        DISABLE_BUTTON_AFTER_10SEC(true);
    }

    /// <summary>
    /// Any running countdown is stopped first, so repeated calls don't stack ticks. For example,
    /// time 3 shows "&lt;msg&gt; in 3", then 2, 1 and 0 a second apart, after which the text
    /// becomes "Place your chips".
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        // Invoked by method name, so this string and CancelInvoke's must match the method's name.
        InvokeRepeating("start_roundtimer", 1, 1);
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
    void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }

    /// <summary>
    /// Stores the win number and reward multiplier before the spinner starts; SHOW_SPINED_VALUE
    /// later reads X_Value.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(1);
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Sorat_Spinner.Inst.Start_Spin(Win_Number);
    }
    public void SHOW_SPINED_VALUE(string no)
    {

        Txt_CenterSpin_Number.text = no;
        // GameObject.Find only locates active objects, so the object named WinValueBox must be
        // active for this and for ClOSE_SPINED_VALUE.
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 1.0f, "y", 1.0f, "z", 1, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));

        // X_Value must parse as an int. A nonzero value such as "3" loads XValues/3 into the
        // multiplier panel and opens it, while "0" closes the panel.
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
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 0.0f, "y", 0.0f, "z", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
    }

    public void CLICK_DOUBLE()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            // The balance is read back from its display text as a float; doubling runs only when
            // it is positive and at least Selected_Bet_Amount.
            if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
            {
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    AllBox_LIST[i].IM_DOUBLE();
                }
            }
        }
    }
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

    public void TICKET_CLAIM()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        // The ticket text must be longer than 3 characters; the loader is shown while the claim
        // request is sent.
        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_CLAIM(InputTicket_Text.text));
        }
    }

    public void CLICK_REPET()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            // Same balance check as doubling. It replays Last_BETBOX_LIST onto the boxes and marks
            // the bet as not yet placed.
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
    /// Acts only in take mode: clears the boxes, stops the take animation, enables repeat and
    /// restores the take button's look.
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

    /// <summary>
    /// Updates the next draw time. Outside take mode it also saves the current win number and
    /// refreshes the history from the payload.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {

        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        if (!Take)
        {
            PlayerPrefs.SetString("lastWiningSR_Number", Win_Number);
            Sorat_History.Inst.SET_HISTO(data);
        }
    }

    /// <summary>
    /// Outside take mode, shows the win amount in the popup and the win text, and saves the current
    /// win number for later rejoins.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data)
    {
        if (!Take)
        {
            Take = false;
            TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            Sorat_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
            TxtWinChips.text = TotalWin_Chips.ToString();
            PlayerPrefs.SetString("lastWiningSR_Number", Win_Number);

            if (Take)
            {
                Invoke("TAKE_START", 2);
            }
        }
    }
    /// <summary>
    /// Called by name through Invoke; makes the take button usable and starts its animation.
    /// </summary>
    void TAKE_START()
    {
        BTN_TAKE.interactable = true;
        TakeAnimator.enabled = true;
    }
    /// <summary>
    /// Clears the shared bet event state and shows the loader before asking the server to close the
    /// game.
    /// </summary>
    public void CLOSE_GAME()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Sorat_EventSystem.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_CLOSE_GAME());
    }
}
