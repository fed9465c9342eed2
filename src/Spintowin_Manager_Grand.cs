/*
 * Runs the client side of a betting round on a spinning number wheel. Mouse input places or
 * removes chips on number boxes, and the button handlers send bets, the auto toggle, claims and
 * close requests through SocketHandler. Server-driven methods (JOIN_OLD_GAME, START_MAIN_TIMER,
 * START_NEW_ROUND, START_SPIN, WINNING_SCREEN, CONGO_WINNING) set the timers, the win number, the
 * wheel and the board texts. The Take and CLICK_ACTION flags gate input, and Last_BETBOX_LIST
 * holds the boxes to replay. The last bet's box indexes, amounts and win number are kept in
 * PlayerPrefs so a later JOIN_OLD_GAME can rebuild the bet.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_Manager_Grand : MonoBehaviour {
    /// <summary>
    /// Singleton reference assigned in Awake, so the last instance to wake is the one other scripts
    /// reach.
    /// </summary>
    public static Spintowin_Manager_Grand Inst;
    public int Selected_Bet_Amount;
    /// <summary>
    /// Whole-number timers parsed from server payloads; RoundStartTimer is also decremented once
    /// per second by start_roundtimer.
    /// </summary>
    internal int GameMainTimer, GameSpinTimer, RoundStartTimer;
    /// <summary>
    /// Kept as text, but START_SPIN and the start_spin case of JOIN_OLD_GAME pass it through
    /// int.Parse, so it must hold a plain integer by then.
    /// </summary>
    internal string Win_Number;
    /// <summary>
    /// Reward multiplier as text, "0" by default; SHOW_SPINED_VALUE parses it and shows the sprite
    /// "XValues/&lt;value&gt;" only when it is non-zero.
    /// </summary>
    public string X_Value;
    /// <summary>
    /// Sent with the game info request in Start while still true; JOIN_OLD_GAME sets it to false.
    /// </summary>
    public bool GameType_isBET = true;
    /// <summary>
    /// Master switch for mouse betting in Update; DISABLE_BUTTON_AFTER_10SEC sets it together with
    /// the action buttons.
    /// </summary>
    public bool CLICK_ACTION = true;

    [Header("BUTTON")]
    public Button BTN_INFO;
    public Button BTN_CLEAR, BTN_REPET, BTN_DOUBLE, BTN_BET, BTN_TAKE;

    [Header("OBJECT")]
    [SerializeField] Spintowin_Spinner_Grand Spinner;
    [SerializeField] Spintowin_TimerHendler_Grand TimerHendler;
    [SerializeField] List<_0To9_NumberHendler_Grand> AllBox_LIST;
    [SerializeField] GameObject SpinX_Value_OBJ;
    [SerializeField] Text Txt_CenterSpin_Number;
    [SerializeField] GameObject ClaimBox;
    public GameObject XANIM;
    public Animator TakeAnimator;
    public Text TxtAdminText;
    [SerializeField] Toggle Toggle_AC;

    [Header("TEXT")]
    [SerializeField] public Text TxtGameID;
    [SerializeField] public Text TxtTotalBalance;
    [SerializeField] public Text TxtWinChips;
    [SerializeField] public Text TxtPlayChips;
    [SerializeField] public Text Txt_DROW_TIME;

    [SerializeField] GameObject Spinner_Circle;
    /// <summary>
    /// Boxes that held chips at the last BET_SEND or restore; CLICK_REPET replays exactly these.
    /// </summary>
    [SerializeField] List<_0To9_NumberHendler_Grand> Last_BETBOX_LIST;
    public double TotalWin_Chips = 0, TotalPlay_Chips = 0;
    public bool Play_Plus = true;
    /// <summary>
    /// Seconds the left button must stay down before chips keep being added every frame.
    /// </summary>
    public float holdTime = .4f;
    private bool held = true; //this variable is to make sure the holding action happens continuously until the touch/mouse button is released
    /// <summary>
    /// While true, Update ignores clicks and the bet, double, clear and repeat handlers do nothing;
    /// only TAKE acts.
    /// </summary>
    public bool Take = false;

    /// <summary>
    /// Set when a bet is sent in non-print mode or when a joined round already has a bet, and
    /// cleared when a new main timer starts.
    /// </summary>
    public bool BetPlaced = false;
    /// <summary>
    /// Time of the last fresh left press; timer counts up from it to detect a long hold.
    /// </summary>
    private float startTime;
    private float timer;

    public string GameID = "";
    private string AdminMessage = "";
    public JSONObject Last_BetSelected_List = new JSONObject();

    /// <summary>
    /// Resets all round state and registers the singleton. Awake runs before any Start, so other
    /// scripts can use Inst from their own Start.
    /// </summary>
    void Awake() {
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
    /// <summary>
    /// Print_V shows the bet button; the claim box is hidden in both modes. The info request goes
    /// out with GameType_isBET still true, then AC reports the current toggle state.
    /// </summary>
    void Start() {
        if (GS.Inst.Print_V) {
            BTN_BET.gameObject.transform.localScale = Vector3.one;
            ClaimBox.transform.localScale = Vector3.zero;
        }
        else {
            BTN_BET.gameObject.transform.localScale = Vector3.zero;
            ClaimBox.transform.localScale = Vector3.zero;
        }
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_GAME_INFO(GameType_isBET));

        AC(Toggle_AC.isOn);
    }
    /// <summary>
    /// Scratch flag for the right-click scan; true only when every box is empty after the removal.
    /// </summary>
    bool Box_Blank;
    /// <summary>
    /// Board input is read only while CLICK_ACTION is on, Take is off and the game info panel is
    /// scaled down to zero width.
    /// </summary>
    void Update() {
        if (Input.GetMouseButtonUp(0)) {
            held = true; // stops the mouse from counting when released, also resets it for later use
        }
        if (CLICK_ACTION && !Take) {
            if (Spintowin_GameInfo_Grand.Inst.transform.localScale.x <= 0) {
                if (Input.GetMouseButtonDown(0)) {
                    // held is true only on the first press after a release, so a press places one
                    // chip and starts the hold clock.
                    if (Input.GetMouseButtonDown(0) && held) {
                        startTime = Time.time;
                        timer = startTime; // sets timer to begin the countdown
                        held = false;
                        // A zero-direction raycast returns the collider under the pointer; every
                        // collider hit here is expected to carry _0To9_NumberHendler_Grand.
                        RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                        if (hit.collider != null) {
                            Lucky12_SoundManager.Inst.PlaySFX(0);
                            // A new chip resets the win display to zero.
                            TxtWinChips.text = "WIN : ₹0";
                            hit.collider.gameObject.GetComponent<_0To9_NumberHendler_Grand>().ON_CLICK_LEFT_MOUSE_BUTTON();
                            // Adding chips by hand cancels the option to repeat the last bet.
                            if (BTN_REPET.interactable) {
                                BTN_REPET.interactable = false;
                            }
                        }
                    }

                }
                // Right click removes chips from the box under the pointer, then every box is
                // scanned. Example: removing the only remaining chip leaves all Txt_MyBet texts
                // empty, so repeat becomes clickable again.
                if (Input.GetMouseButtonDown(1)) {
                    Box_Blank = true;
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (hit.collider != null) {
                        Lucky12_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<_0To9_NumberHendler_Grand>().On_Click_Right_Mouse();
                        for (int i = 0; i < AllBox_LIST.Count; i++) {
                            if (AllBox_LIST[i].Txt_MyBet.text != "") {
                                Box_Blank = false;
                            }
                        }
                        if (Box_Blank) {
                            BTN_REPET.interactable = true;
                        }
                        else {
                            BTN_REPET.interactable = false;
                        }
                    }
                }
                // After holdTime of continuous holding, a chip is added on every frame while the
                // pointer is over a box. At 60 fps and holdTime 0.4, timer passes startTime + 0.4
                // after about 24 frames.
                if (Input.GetKey(KeyCode.Mouse0) && !held) {
                    timer += Time.deltaTime; // counts up using timer itself as a count, allows hold without an update if statement
                    if (timer > startTime + holdTime) {
                        RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                        if (hit.collider != null) {
                            Lucky12_SoundManager.Inst.PlaySFX(0);
                            hit.collider.gameObject.GetComponent<_0To9_NumberHendler_Grand>().ON_CLICK_LEFT_MOUSE_BUTTON();
                            if (BTN_REPET.interactable) {
                                BTN_REPET.interactable = false;
                            }
                        }
                    }
                }
            }
        }

    }
    /// <summary>
    /// Sends Toggle_AC.isOn to the server, whatever value is passed in.
    /// </summary>
    public void AC(bool ac) {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_AUTO_ON_OFF(Toggle_AC.isOn));
    }
    /// <summary>
    /// Locks or unlocks board clicks and the clear, repeat, double and bet buttons together;
    /// BTN_TAKE is left as it is.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable) {
        CLICK_ACTION = Enable_Disable;
        BTN_CLEAR.interactable = Enable_Disable;
        BTN_REPET.interactable = Enable_Disable;
        BTN_DOUBLE.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
    }
    /// <summary>
    /// Collects every box whose Txt_MyBet is not empty into card_details, keyed by the box's
    /// GameObject name with the amount parsed as int. A non-integer text throws here.
    /// </summary>
    public void BET_SEND() {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take) {
            JSONObject S_BetData = new JSONObject();
            JSONObject betdataobj = new JSONObject();
            JSONObject Cards_CHANCE = new JSONObject();
            JSONObject clickedIndexes = new JSONObject();
            JSONObject OLD_BET_LIST = new JSONObject();
            Last_BETBOX_LIST.Clear();
            clickedIndexes.Clear();
            OLD_BET_LIST.Clear();
            for (int i = 0; i < AllBox_LIST.Count; i++) {
                if (AllBox_LIST[i].Txt_MyBet.text != "") {
                    Cards_CHANCE.AddField(AllBox_LIST[i].name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                    AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                    Last_BETBOX_LIST.Add(AllBox_LIST[i]);
                    clickedIndexes.Add(i);
                    OLD_BET_LIST.Add(AllBox_LIST[i].Txt_MyBet.text);
                }
            }
            // When no box holds a bet, Cards_CHANCE gets no fields, this check fails and nothing
            // is sent or saved.
            if (Cards_CHANCE.ToString() != "null") {
                S_BetData.AddField("en", "SINGLE_CHANCE_THREE_PLACE_BET");
                S_BetData.AddField("_id", GS.Inst._userData.Id);
                betdataobj.AddField("card_details", Cards_CHANCE);
                S_BetData.AddField("data", betdataobj);
                S_BetData.AddField("AC", CHECK_AC());

                SocketHandler.Inst.SendData(S_BetData);

                // Box indexes into AllBox_LIST and their amounts are saved as two parallel arrays
                // in the same order. JOIN_OLD_GAME reads them back by position, so AllBox_LIST
                // must keep the same order between sessions.
                PlayerPrefs.SetString("lastChipsSTW_data", clickedIndexes.ToString());
                PlayerPrefs.SetString("lastBetSTW_data", OLD_BET_LIST.ToString());
                PlayerPrefs.SetString("lastWiningSTW_Number", Win_Number);

                // Print mode clears the board at once; otherwise the chips stay visible, BetPlaced
                // is set and the controls lock until the next main timer.
                if (GS.Inst.Print_V) {
                    CLEAR_FOR_NEW_ROUND();
                    TxtPlayChips.text = "0";
                }
                else {
                    BetPlaced = true;
                    DISABLE_BUTTON_AFTER_10SEC(false);
                }
                // Comes after the lock so that repeat stays available for the bet just sent.
                BTN_REPET.interactable = true;
                Play_Plus = false;
            }
        }
    }
    void Clear_Old_Bet_List() {
        for (int i = 0; i < AllBox_LIST.Count; i++) {
            AllBox_LIST[i].IM_CLEAR();
        }
    }
    /// <summary>
    /// Returns the toggle state and also plays the click sound, so BET_SEND plays it twice.
    /// </summary>
    bool CHECK_AC() {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        bool AC = false;
        if (Toggle_AC.isOn) {
            AC = true;
        }
        else {
            AC = false;
        }
        return AC;
    }

    /// <summary>
    /// Rebuilds the screen from a server snapshot: wallet, bet and win totals, draw time, history
    /// and wheel position, then the controls for the current phase, and last the saved bet from
    /// PlayerPrefs.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data) {
        PreeLoader.Inst.Stop_Loader();

        // Take is cleared before any branch below reads it.
        Take = false;
        string STATUS = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!Take || !PlayerPrefs.HasKey("lastWiningSTW_Number")) {
            Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }
        else {
            Win_Number = PlayerPrefs.GetString("lastWiningSTW_Number");
        }

        // double.Parse without a culture uses the device's current culture for the decimal
        // separator.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GameType_isBET = false;
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (TotalPlay_Chips > 0) {
            BetPlaced = true;
        }
        if (!Take || !PlayerPrefs.HasKey("LastHistSTW_Data")) {
            Spintowin_History_Grand.Inst.SET_HISTO(data);
            // Needs at least ten entries in last_win_cards. The tenth entry is split on '|' and
            // its first part is the number: "7|..." gives "7", which is shown and sets the wheel
            // angle.
            string winNumber = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
            SHOW_SPINED_VALUE(winNumber);
            SET_SPIN_AT_START(winNumber);
        }
        else {
            JSONObject Hist_Datas;
            // A saved history of "null" falls back to the live snapshot.
            if (PlayerPrefs.GetString("LastHistSTW_Data") != "null") {
                Hist_Datas = new JSONObject(PlayerPrefs.GetString("LastHistSTW_Data"));
            }
            else {
                Hist_Datas = data;
            }
            string winNumber = Hist_Datas.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
            SHOW_SPINED_VALUE(winNumber);
            SET_SPIN_AT_START(winNumber);
            Spintowin_History_Grand.Inst.SET_HISTO(Hist_Datas);
        }

        Board_TEXT_DATA_SET();
        // During game_timer_start, timer 25 unlocks the controls, 8 locks them, and 1 or less
        // changes nothing. During start_spin the wheel runs only when the timer is 0 or less.
        switch (STATUS) {
            case "game_timer_start":
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                if (GameMainTimer > 1) {
                    TxtPlayChips.text = "0";
                    if (GameMainTimer > 10) {
                        DISABLE_BUTTON_AFTER_10SEC(true);
                    }
                    else {
                        DISABLE_BUTTON_AFTER_10SEC(false);
                    }
                    // Arguments are given in a different order and meaning than in
                    // START_MAIN_TIMER's call to StartTimerAnim.
                    TimerHendler.StartTimerAnim(GameMainTimer, 90f, true);
                    BTN_REPET.interactable = false;
                    Spintowin_Spinner_Grand.Inst.SHOW_VAL();
                }
                break;
            case "start_spin":
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                if (GameSpinTimer <= 0) {
                    SpinToWin_SounManager_Grand.Inst.PlaySFX_SPIN(1);
                    XANIM.SetActive(true);
                    Spinner.AutomaticStartSpinner(GameSpinTimer, int.Parse(Win_Number));
                }
                break;
        }

        // Take path: rebuilds the saved bet on the board and invites the player to take it.
        if (Take) { // ADD GAME TAKING LAST BET
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;
            if (PlayerPrefs.HasKey("lastChipsSTW_data")) {
                JSONObject LastList = new JSONObject(PlayerPrefs.GetString("lastChipsSTW_data"));
                JSONObject OLD_VALUE = new JSONObject(PlayerPrefs.GetString("lastBetSTW_data"));
                Last_BETBOX_LIST.Clear();
                for (int i = 0; i < LastList.Count; i++) {
                    // Each saved index must be inside AllBox_LIST, and OLD_VALUE must hold at
                    // least as many entries as LastList, or this loop throws.
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(LastList[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = OLD_VALUE[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                }
                TxtPlayChips.text = "0";
                for (int i = 0; i < Last_BETBOX_LIST.Count; i++) {
                    Last_BETBOX_LIST[i].REPET_LAST_BET_Start();
                }
                BTN_REPET.interactable = false;
            }
        }
        else {
            TakeAnimator.enabled = false;
            // A round rejoined with a bet already placed, outside print mode, shows the saved
            // chips again.
            if (TotalPlay_Chips > 0 && !GS.Inst.Print_V) {
                if (PlayerPrefs.HasKey("lastChipsSTW_data")) {
                    JSONObject LastList = new JSONObject(PlayerPrefs.GetString("lastChipsSTW_data"));
                    JSONObject OLD_VALUE = new JSONObject(PlayerPrefs.GetString("lastBetSTW_data"));
                    Last_BETBOX_LIST.Clear();
                    for (int i = 0; i < LastList.Count; i++) {
                        Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(LastList[i].ToString())]);
                        Last_BETBOX_LIST[i].My_Last_BetValue = OLD_VALUE[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                    }
                    TxtPlayChips.text = "0";
                    for (int i = 0; i < Last_BETBOX_LIST.Count; i++) {
                        Last_BETBOX_LIST[i].REPET_LAST_BET_Start();
                    }
                    // The lock clears BTN_REPET, so the next line has to come after it to
                    // re-enable repeat.
                    DISABLE_BUTTON_AFTER_10SEC(false);
                    BTN_REPET.interactable = true;

                }
            }
        }
    }
    /// <summary>
    /// Refreshes the game id, the balance from user data and the win amount.
    /// </summary>
    public void Board_TEXT_DATA_SET() {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
    }
    /// <summary>
    /// Turns the wheel straight to a fixed z angle for each digit string "0" to "9"; any other
    /// string leaves the rotation as it was.
    /// </summary>
    public void SET_SPIN_AT_START(string no) {
        switch (no) {
            case "0":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, -144f); ;
                break;
            case "1":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 108f); ;
                break;
            case "2":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 180f); ;
                break;
            case "3":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 252f); ;
                break;
            case "4":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 324f + 2f); ;
                break;
            case "5":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 431f); ;
                break;
            case "6":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 144f); ;
                break;
            case "7":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 35f); ;
                break;
            case "8":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 288); ;
                break;
            case "9":
                Spinner_Circle.transform.rotation = Quaternion.Euler(0, 0, 0f); ;
                break;
        }
    }
    /// <summary>
    /// Opens the betting phase: clears BetPlaced, stops any admin countdown, closes the
    /// congratulation panel, starts the timer, empties the board unless Take is set, and unlocks
    /// the controls.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data) {
        BetPlaced = false;
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(3);
        STOP_ROUND_TIMER();
        Spintowin_Congratulation_Grand.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0f, GameMainTimer, false);
        if (!Take) {
            CLEAR_FOR_NEW_ROUND();
        }
        TxtPlayChips.text = "0";
        DISABLE_BUTTON_AFTER_10SEC(true);
    }
    /// <summary>
    /// STOP_ROUND_TIMER runs first so repeated calls never stack several InvokeRepeating loops.
    /// Example: time 5 shows "msg in 5", then one tick per second down to 0, which shows "Place
    /// your chips".
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data) {
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;

        InvokeRepeating("start_roundtimer", 1, 1);
    }
    void start_roundtimer() {
        RoundStartTimer--;
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        // At zero or below the repeat is cancelled and the fixed prompt replaces the countdown
        // text.
        if (RoundStartTimer <= 0) {
            TxtAdminText.text = "";
            RoundStartTimer = 0;
            AdminMessage = "";
            CancelInvoke("start_roundtimer");
            TxtAdminText.text = "Place your chips";
        }
    }
    /// <summary>
    /// Clears the countdown and its message and cancels the repeating tick.
    /// </summary>
    void STOP_ROUND_TIMER() {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }
    /// <summary>
    /// Hides the previous result, then stores the win number and the reward in X_Value for the
    /// later SHOW_SPINED_VALUE, and starts the spinner toward that number.
    /// </summary>
    internal void START_SPIN(JSONObject data) {
        ClOSE_SPINED_VALUE();
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(1);
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        XANIM.SetActive(true);
        Spinner.AutomaticStartSpinner(GameSpinTimer, int.Parse(Win_Number));
    }
    /// <summary>
    /// Looks up "WinValueBox" by name on every call, so it must be active in the scene. The box
    /// scales up over 0.5 s, and the multiplier badge opens only for a non-zero X_Value.
    /// </summary>
    public void SHOW_SPINED_VALUE(string no) {
        Txt_CenterSpin_Number.text = no;
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 1f, "y", 1f, "z", 1, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
        if (int.Parse(X_Value) != 0) {
            SpinX_Value_OBJ.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("XValues/" + X_Value);
            GS.Inst.iTween_Open(SpinX_Value_OBJ);
        }
        else {
            GS.Inst.iTween_Close(SpinX_Value_OBJ, 0.1f);
        }
    }
    public void ClOSE_SPINED_VALUE() {
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
    }
    /// <summary>
    /// Reads the balance back from the displayed text. Example: "150" with Selected_Bet_Amount 100
    /// passes, so every box doubles; "50" does nothing.
    /// </summary>
    public void CLICK_DOUBLE() {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take) {
            if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount) {
                for (int i = 0; i < AllBox_LIST.Count; i++) {
                    AllBox_LIST[i].IM_DOUBLE();
                }
            }
        }

    }
    /// <summary>
    /// Empties every box, resets the played amount, re-enables repeat and refreshes the board
    /// texts.
    /// </summary>
    public void CLICK_CLEAR() {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take) {
            TxtPlayChips.text = "0";
            for (int i = 0; i < AllBox_LIST.Count; i++) {
                AllBox_LIST[i].IM_CLEAR();
            }
            BTN_REPET.interactable = true;
            Board_TEXT_DATA_SET();
        }
    }
    void CLEAR_FOR_NEW_ROUND() {
        for (int i = 0; i < AllBox_LIST.Count; i++) {
            AllBox_LIST[i].IM_CLEAR();
        }
    }
    /// <summary>
    /// Uses the same balance check as CLICK_DOUBLE, then replays the chips of each box in
    /// Last_BETBOX_LIST and disables repeat until the next send or clear.
    /// </summary>
    public void CLICK_REPET() {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (!Take) {
            if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount) {
                TxtPlayChips.text = "0";
                for (int i = 0; i < Last_BETBOX_LIST.Count; i++) {
                    Last_BETBOX_LIST[i].REPET_LAST_BET();
                }
                BTN_REPET.interactable = false;
            }
        }

    }
    /// <summary>
    /// Sends a claim with an empty ticket string, clears the board and resets the take button's
    /// animation, colour and scale.
    /// </summary>
    public void TAKE() {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take) {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_CLAIM_TICKET(""));
            CLEAR_FOR_NEW_ROUND();
            TakeAnimator.enabled = false;
            BTN_REPET.interactable = true;
            BTN_TAKE.transform.gameObject.GetComponent<Image>().color = Color.white;
            BTN_TAKE.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Claims the ticket typed into the scan-ticket input.
    /// </summary>
    public void BTN_CLAIM() {

        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_CLAIM_TICKET(Spintowin_ScanTicket_Grand.Inst.Input_Claim_Ticket.text));
    }

    /// <summary>
    /// Updates the next draw time; unless Take is set, saves the win number and refreshes the
    /// history list.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data) {
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (!Take) {
            PlayerPrefs.SetString("lastWiningSTW_Number", Win_Number);
            Spintowin_History_Grand.Inst.SET_HISTO(data);
        }
    }

    /// <summary>
    /// Shows the won amount in the congratulation panel and the win label, and saves the win number
    /// for a later JOIN_OLD_GAME.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data) {
        Take = false;
        TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Spintowin_Congratulation_Grand.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
        TxtWinChips.text = "WIN : ₹" + TotalWin_Chips.ToString();
        PlayerPrefs.SetString("lastWiningSTW_Number", Win_Number);
        if (Take) {
            BTN_TAKE.interactable = true;
            TakeAnimator.enabled = true;
        }
    }

    /// <summary>
    /// Clears bet event handlers, shows the loader and asks the server to close the game.
    /// </summary>
    public void CLOSE_GAME() {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Spintowin_EventSystem_Grand.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_THREE_CLOSE_GAME());
    }
}
