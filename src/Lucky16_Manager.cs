/*
 * Runs the client side of a sixteen-box card betting round, driven by socket events. JOIN_OLD_GAME
 * rebuilds the screen on (re)entry; START_NEW_ROUND, START_MAIN_TIMER, START_SPIN, WINNING_SCREEN
 * and CONGO_WINNING then move each round from countdown, to open betting, to the spin, to results.
 * Player clicks in Update and the button handlers change the per-box bets held by
 * AKQJ_Number_Henlder. BET_SEND sends those bets and saves the chosen box indexes and amounts in
 * PlayerPrefs, so a later join can restore them. The Take and CLICK_ACTION flags are shared state
 * that decide which input and buttons are live at each moment.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Lucky16_Manager : MonoBehaviour
{
    /// <summary>
    /// Static handle to the most recent instance, assigned in Awake, so other scripts and this
    /// class's own methods can reach it without a scene lookup.
    /// </summary>
    public static Lucky16_Manager Inst;

    /// <summary>
    /// Chip value compared against the displayed balance by CLICK_DOUBLE and CLICK_REPET before
    /// either one is allowed to act.
    /// </summary>
    public int Selected_Bet_Amount;

    public string GameID = "";
    /// <summary>
    /// Seconds reported by the server: GameMainTimer for the betting phase and GameSpinTimer for
    /// the spin, each parsed from the event's "timer" field.
    /// </summary>
    internal int GameMainTimer, GameSpinTimer;
    /// <summary>
    /// Countdown before a round begins, decremented once per second by start_roundtimer.
    /// </summary>
    internal int RoundStartTimer;
    /// <summary>
    /// Raw server card string in the form type-number, such as "k-13", which is also persisted
    /// under "lastWining16card".
    /// </summary>
    internal string WinCard;
    /// <summary>
    /// Multiplier value as text; SHOW_SPINED_VALUE parses it as an int, so it has to stay numeric,
    /// which is why Awake starts it at "0".
    /// </summary>
    public string X_Value;
    /// <summary>
    /// Single-letter forms of the win card: WinCardType comes from the type letter and WinCardName
    /// from the number 11 to 14; they choose sprites and spinner angles.
    /// </summary>
    internal string WinCardName, WinCardType;

    [SerializeField] private LuckySpin16Card Spinner_CardName;
    [SerializeField] private LuckySpin16Card Spinner_CardType;
    [SerializeField] private Lucky16_TimerHendler TimerHendler;
    /// <summary>
    /// Every bet box on the board, including Row and Column boxes; its index order is the index
    /// that gets saved in "lastChips16card_data".
    /// </summary>
    [SerializeField] private List<AKQJ_Number_Henlder> AllBox_LIST;
    [SerializeField] private List<GameObject> Play_leble_List;
    [SerializeField] GameObject SpinX_Value_OBJ;
    public GameObject XANIM;
    public Animator TakeAnimator;
    public Text TxtAdminText;
    private string AdminMessage = "";
    [SerializeField] Toggle Toggle_AC;
    [SerializeField] Image CenterWinCardName, CenterWinType;

    [SerializeField] public Text TxtGameID, TxtTotalBalance, TxtWinChips, TxtPlayChips,Txt_DROW_TIME;
    [SerializeField] InputField InputTicket_Text;
    [SerializeField] GameObject ClaimBox;

    public bool GameType_isBET;
    public bool CLICK_ACTION;

    public Button BTN_INFO, BTN_CLEAR, BTN_REPET, BTN_DOUBLE, BTN_BET,BTN_TAKE;

    public List<Sprite> Selecetd_BET_Background_List;

    /// <summary>
    /// Boxes that hold a bet from the last send or restore, which CLICK_REPET replays in turn.
    /// </summary>
    [SerializeField] List<AKQJ_Number_Henlder> Last_BETBOX_LIST;
    public JSONObject Last_BetSelected_List = new JSONObject();

    public double TotalWin_Chips;
    public double TotalPlay_Chips;

    [Header("---------MININUM MAXIMUM----------")]
    [SerializeField] Text TxtMin_IN, TxtMin_OUT, TxtMax_IN, TxtMax_OUT;
    [SerializeField] GameObject Spinner_Name_Circle;
    [SerializeField] GameObject Spinner_Type_Circle;

    /// <summary>
    /// Seconds the left button must be held before Update starts repeating the left-click bet on
    /// each frame.
    /// </summary>
    public float holdTime = 0.4f;
    /// <summary>
    /// True while no left press is in progress; cleared on press-down and set again on release, so
    /// one press starts only one hold timer.
    /// </summary>
    private bool held = true;
    public bool Play_Plus;

    /// <summary>
    /// Marks a pending claim state; while true, the handlers for betting, clearing, doubling and
    /// repeating all do nothing, and only TAKE acts.
    /// </summary>
    public bool Take;
    public bool BetPlaced;

    private float startTime;
    private float timer;
    /// <summary>
    /// Scratch flag for the right-click pass; it stays true only when no normal box still shows a
    /// bet.
    /// </summary>
    private bool Box_Blank;

    // Use this for initialization
    void Awake()
    {
        // Singleton assignment has to happen in Awake so that other scripts' Start methods, and
        // the server replies, find Inst already set.
        Inst = this;
        GameType_isBET = true;
        CLICK_ACTION = false;
        Play_Plus = true;

        BetPlaced = false;
        RoundStartTimer = 0;
        GameMainTimer = 0;
        GameSpinTimer = 0;
        WinCard = "";
        GameID = "";
        X_Value = "0";
        Take = false;
    }

    // Use this for initialization
    void Start()
    {
        // Under Print_V the bet button is visible; otherwise it is shrunk to zero scale. The claim
        // box starts hidden in both cases.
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
        // Asks the server for the current game state; the reply is expected to reach
        // JOIN_OLD_GAME. The auto toggle state is synced right after.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_GAME_INFO(GameType_isBET));
        AC(Toggle_AC.isOn);
    }

    // Update is called once per frame
    void Update()
    {
        // Releasing the left button re-arms the hold logic even when input is blocked, so a press
        // held across a state change cannot leave held stuck at false.
        if (Input.GetMouseButtonUp(0))
            held = true;
        // Board input is accepted only while betting is open, no claim is pending, and the game
        // info panel is collapsed to an x scale of zero or less.
        if (CLICK_ACTION && !Take && Lucky16_GameInfo_Manager.Inst.transform.localScale.x <= 0)
        {
            if (Input.GetMouseButtonDown(0) && held)
            {
                startTime = Time.time;
                timer = startTime;
                held = false;

                // A raycast with a zero direction works as a point query: it returns whichever 2D
                // collider sits under the mouse's world position.
                RaycastHit2D hit, Hit = Physics2D.Raycast((Vector2)(Camera.main.ScreenToWorldPoint(Input.mousePosition)), Vector2.zero);
                hit = Hit;
                if (hit.collider != null)
                {
                    Lucky16_SoundManager.Inst.PlaySFX(0);
                    // A new bet click resets the win display to zero, and Repeat is turned off
                    // because the board now holds a fresh selection.
                    TxtWinChips.text = "WIN : ₹0";
                    hit.collider.gameObject.GetComponent<AKQJ_Number_Henlder>().ON_CLICK_LEFT_MOUSE_BUTTON();

                    if (BTN_REPET.interactable == true)
                        BTN_REPET.interactable = false;
                }
            }
            // Right click lowers the bet on the clicked box, then scans the normal boxes (not Row
            // or Column); if none still shows a bet text, Repeat is enabled again.
            if (Input.GetMouseButtonDown(1))
            {
                Box_Blank = true;
                RaycastHit2D hit, Hit = Physics2D.Raycast((Vector2)(Camera.main.ScreenToWorldPoint(Input.mousePosition)), Vector2.zero);
                hit = Hit;
                if (hit.collider != null)
                {
                    Lucky16_SoundManager.Inst.PlaySFX(0);
                    hit.collider.gameObject.GetComponent<AKQJ_Number_Henlder>().On_Click_Right_Mouse();

                    for (int i = 0; i < AllBox_LIST.Count; i++)
                    {
                        if (AllBox_LIST[i].BoxType != "Column" && AllBox_LIST[i].BoxType != "Row" && AllBox_LIST[i].Txt_MyBet.text != "")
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
            // Hold-to-repeat: timer starts at startTime and grows by deltaTime each frame. With
            // holdTime 0.4, a click is applied on every frame once more than 0.4 s has passed,
            // until the button is released.
            if (Input.GetKey(KeyCode.Mouse0) && !held)
            {
                timer += Time.deltaTime;
                if (timer > startTime + holdTime)
                {
                    RaycastHit2D hit, Hit = Physics2D.Raycast((Vector2)(Camera.main.ScreenToWorldPoint(Input.mousePosition)), Vector2.zero);
                    hit = Hit;
                    if (hit.collider != null)
                    {
                        Lucky16_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<AKQJ_Number_Henlder>().ON_CLICK_LEFT_MOUSE_BUTTON();
                        if (BTN_REPET.interactable == true)
                            BTN_REPET.interactable = false;
                    }
                }
            }

        }
    }
   

    public void AC(bool ac)
    {
        // Sends the toggle's current isOn state; the ac argument is not read.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_16_AUTO_ON_OFF(Toggle_AC.isOn));
    }

    #region   OLD -GAME =JOIN
    public void JOIN_OLD_GAME(JSONObject data)
    {
        // Rebuilds the whole table from the server's game snapshot. It runs on joining or
        // rejoining, so it has to restore the balance, history, last win card, timer phase and any
        // bets saved earlier.
        PreeLoader.Inst.Stop_Loader();
        Take = false;
        string game_state = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // A win card saved by WINNING_SCREEN, CONGO_WINNING or BET_SEND takes precedence over the
        // server's win_card.
        if (!Take && !PlayerPrefs.HasKey("lastWining16card"))
            WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        else
            WinCard = PlayerPrefs.GetString("lastWining16card");


        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));

        GameType_isBET = false;
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GS.Inst.DRAW_TIME = Txt_DROW_TIME.text;
        // When a bet already exists on the server for this round, BetPlaced is set so the client
        // treats the round as bet.
        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V) BetPlaced = true;

        SET_MIN_MAX(data.GetField("bet_config").GetField("min").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry),
                    data.GetField("bet_config").GetField("min").GetField("out").ToString().Trim(Casino_Config.Inst.trim_char_arry),
                    data.GetField("bet_config").GetField("max").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry),
                    data.GetField("bet_config").GetField("max").GetField("out").ToString().Trim(Casino_Config.Inst.trim_char_arry));

        if (!Take)
        {
            Lucky16_CardHistoryManager.Inst.SET_HISTO(data);
            // Reads entry 9 of last_win_cards, keeps the part before '|', and splits it on '-'.
            // For "k-13|..." this gives type "k", which maps to "B", and number 13, which maps to
            // "K". The array needs at least ten entries.
            string[] NEW_WineCard = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0].Split('-');

            string newCardType = NEW_WineCard[0];
            int newCardName = int.Parse(NEW_WineCard[1]);

            if (newCardType.Equals("c"))
                WinCardType = "C";
            else if (newCardType.Equals("f"))
                WinCardType = "F";
            else if (newCardType.Equals("k"))
                WinCardType = "B";
            else if (newCardType.Equals("l"))
                WinCardType = "L";

            // Only 11 to 14 are mapped; any other number leaves WinCardName at its previous value.
            // The same holds for WinCardType with an unmapped letter.
            if (newCardName.Equals(11))
                WinCardName = "J";
            else if (newCardName.Equals(12))
                WinCardName = "Q";
            else if (newCardName.Equals(13))
                WinCardName = "K";
            else if (newCardName.Equals(14))
                WinCardName = "A";

            // The centre box and the resting spinner angles both show the last win, so the board
            // matches the history while waiting for the next spin.
            SHOW_SPINED_VALUE();

            SET_SPIN_AT_START(WinCardType, WinCardName);
        }
        else if (Take)
        {
            JSONObject histo_cards;
            // In this branch, history saved in PlayerPrefs is preferred over the server's; the
            // literal "null" string counts as no saved data.
            if (PlayerPrefs.HasKey("LastHist16Card_Data") && PlayerPrefs.GetString("LastHist16Card_Data") != "null")
            {
                histo_cards = new JSONObject(PlayerPrefs.GetString("LastHist16Card_Data"));
            }
            else
            {
                histo_cards = data;
            }
            if (histo_cards.HasField("last_win_cards") && histo_cards.GetField("last_win_cards").Count > 0)
            {
                string[] NEW_WineCard = histo_cards.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0].Split('-');

                string newCardType = NEW_WineCard[0];
                int newCardName = int.Parse(NEW_WineCard[1]);

                if (newCardType.Equals("c"))
                    WinCardType = "C";
                else if (newCardType.Equals("f"))
                    WinCardType = "F";
                else if (newCardType.Equals("k"))
                    WinCardType = "B";
                else if (newCardType.Equals("l"))
                    WinCardType = "L";

                if (newCardName.Equals(11))
                    WinCardName = "J";
                else if (newCardName.Equals(12))
                    WinCardName = "Q";
                else if (newCardName.Equals(13))
                    WinCardName = "K";
                else if (newCardName.Equals(14))
                    WinCardName = "A";

                SHOW_SPINED_VALUE();

                SET_SPIN_AT_START(WinCardType, WinCardName);
                Lucky16_CardHistoryManager.Inst.SET_HISTO(histo_cards);
            }
            else
            {
                Lucky16_CardHistoryManager.Inst.SET_HISTO(data);
                string[] NEW_WineCard = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0].Split('-');

                string newCardType = NEW_WineCard[0];
                int newCardName = int.Parse(NEW_WineCard[1]);

                if (newCardType.Equals("c"))
                    WinCardType = "C";
                else if (newCardType.Equals("f"))
                    WinCardType = "F";
                else if (newCardType.Equals("k"))
                    WinCardType = "B";
                else if (newCardType.Equals("l"))
                    WinCardType = "L";

                if (newCardName.Equals(11))
                    WinCardName = "J";
                else if (newCardName.Equals(12))
                    WinCardName = "Q";
                else if (newCardName.Equals(13))
                    WinCardName = "K";
                else if (newCardName.Equals(14))
                    WinCardName = "A";

                SHOW_SPINED_VALUE();

                SET_SPIN_AT_START(WinCardType, WinCardName);
            }
        }

        Board_TEXT_DATA_SET();

        // Only the two live phases need handling here. Any other game_state leaves the board at
        // the resting state set above.
        switch (game_state)
        {
            case "game_timer_start":
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                // A timer of 1 or less skips the setup, since the phase is about to end. Within
                // the last 10 seconds, betting is locked and the play labels are hidden.
                if (GameMainTimer > 1)
                {
                    TxtPlayChips.text = "0";
                    TxtAdminText.text = "Place your chips";
                    if (GameMainTimer <= 10)
                    {
                        PLAY_LEBLE_HIDE(true);
                        DISABLE_BUTTON_AFTER_10SEC(false);
                    }
                    else
                    {
                        PLAY_LEBLE_HIDE(false);
                        DISABLE_BUTTON_AFTER_10SEC(true);
                    }

                    // The arguments here differ from START_MAIN_TIMER's StartTimerAnim(0, timer,
                    // false) call. Their meaning depends on Lucky16_TimerHendler.
                    TimerHendler.StartTimerAnim(GameMainTimer, 60, true);
                    BTN_REPET.interactable = false;

                    LuckySpin16Card.Inst.SHOW_VAL();
                }
                break;
            case "start_spin":
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                // The spin animation replays only when the spin timer is already at or below zero.
                if (GameSpinTimer <= 0)
                {
                    Lucky16_SoundManager.Inst.PlaySFX_SPIN(1);
                    XANIM.SetActive(true);
                    Spinner_CardName.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
                    Spinner_CardType.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
                }
                break;
        }

        if (Take)
        {
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;
            // The saved index and amount arrays are parallel. Entry i of "lastChips16card_data" is
            // an AllBox_LIST index, and entry i of "lastBet16card_data" is the amount placed on
            // it, in the order BET_SEND wrote them.
            if (PlayerPrefs.HasKey("lastChips16card_data"))
            {
                JSONObject LastChipsData = new JSONObject(PlayerPrefs.GetString("lastChips16card_data"));
                JSONObject LastChipsAmount = new JSONObject(PlayerPrefs.GetString("lastBet16card_data"));


                Last_BETBOX_LIST.Clear();
                for (int i = 0; i < LastChipsData.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(LastChipsData[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = LastChipsAmount[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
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
            // Saved bets are restored only when the server confirms a bet this round. Betting then
            // stays locked, and Repeat is left on.
            if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
            {
                if (PlayerPrefs.HasKey("lastChips16card_data") && !GS.Inst.Print_V)
                {
                    JSONObject LastChipsData = new JSONObject(PlayerPrefs.GetString("lastChips16card_data"));
                    JSONObject LastChipsAmount = new JSONObject(PlayerPrefs.GetString("lastBet16card_data"));


                    Last_BETBOX_LIST.Clear();
                    for (int i = 0; i < LastChipsData.Count; i++)
                    {
                        Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(LastChipsData[i].ToString())]);
                        Last_BETBOX_LIST[i].My_Last_BetValue = LastChipsAmount[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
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
    #endregion

    /// <summary>
    /// Refreshes the game ID and balance labels from GameID and the shared user data.
    /// Board_TEXT_DATA_SET below does the same and also refreshes the win label.
    /// </summary>
    public void Board_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = "" + GS.Inst._userData.TotalChips;
    }
    public void Board_TEXT_DATA_SET() { TxtGameID.text = "GAME ID : " + GameID; TxtTotalBalance.text = "" + GS.Inst._userData.TotalChips; TxtWinChips.text = "WIN : ₹" + TotalWin_Chips; }

    /// <summary>
    /// Opens the betting phase. It cancels any pre-round countdown, closes the congratulation
    /// popup, starts the timer display, clears last round's boxes unless a claim is pending, and
    /// unlocks betting input and buttons.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data)
    {
        BetPlaced = false;
        Inst.PLAY_LEBLE_HIDE(false);
        Lucky16_SoundManager.Inst.PlaySFX_SPIN(3);
        STOP_ROUND_TIMER();
        Luky16_Congratulation.Inst.CLOSE_CONGRATS();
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
    /// STOP_ROUND_TIMER runs first so that a second start event cannot stack two repeating invokes.
    /// With time 5, the label reads "msg in 5", then ticks down once a second.
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        // The first tick comes after 1 s and then every 1 s. Invoking by name means the method
        // name string has to stay in step with start_roundtimer.
        InvokeRepeating("start_roundtimer", 1f, 1f);
    }
    void start_roundtimer()
    {
        RoundStartTimer--;
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        // When the count reaches zero it is clamped, the repeat is cancelled, and the label
        // switches to the betting prompt.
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
    /// Clears the countdown label and state and cancels any pending ticks. It is safe to call when
    /// no countdown is running.
    /// </summary>
    void STOP_ROUND_TIMER() { TxtAdminText.text = ""; RoundStartTimer = 0; AdminMessage = ""; CancelInvoke("start_roundtimer"); }

    /// <summary>
    /// Hides the previous result, takes the win card and multiplier from the event, converts the
    /// card to letters, and gives both spinners the same target and duration. For "l-12" that is
    /// type "L" and name "Q".
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        ClOSE_SPINED_VALUE();
        Lucky16_SoundManager.Inst.PlaySFX_SPIN(1);
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // The reward is stored now but only shown later, when SHOW_SPINED_VALUE runs.
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        string[] NEW_WineCard = WinCard.Split('-');

        string newCardType = NEW_WineCard[0];
        int newCardName = int.Parse(NEW_WineCard[1]);

        if (newCardType.Equals("c"))
            WinCardType = "C";
        else if (newCardType.Equals("f"))
            WinCardType = "F";
        else if (newCardType.Equals("k"))
            WinCardType = "B";
        else if (newCardType.Equals("l"))
            WinCardType = "L";

        if (newCardName.Equals(11))
            WinCardName = "J";
        else if (newCardName.Equals(12))
            WinCardName = "Q";
        else if (newCardName.Equals(13))
            WinCardName = "K";
        else if (newCardName.Equals(14))
            WinCardName = "A";

        XANIM.SetActive(true);

        Spinner_CardName.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
        Spinner_CardType.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
    }

    /// <summary>
    /// Loads the sprites "Cards/card" + name and "Cards/icon" + type from Resources, then scales up
    /// the scene object named WinValueBox. GameObject.Find only returns it while it is active.
    /// </summary>
    public void SHOW_SPINED_VALUE()
    {
        CenterWinCardName.sprite = Resources.Load<Sprite>("Cards/card" + WinCardName);
        CenterWinType.sprite = Resources.Load<Sprite>("Cards/icon" + WinCardType);

        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 1f, "y", 1f, "z", 1, "time", .5f, "easetype", iTween.EaseType.easeOutExpo));
        // A non-zero multiplier shows its "XValues/" sprite; zero hides the multiplier panel. Text
        // that is not a number throws here.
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
    /// <summary>
    /// Shrinks the same WinValueBox object to zero over 0.5 s; START_SPIN calls it before each
    /// spin.
    /// </summary>
    public void ClOSE_SPINED_VALUE()
    {
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", iTween.EaseType.easeOutExpo));
    }

    /// <summary>
    /// Updates the next draw time shown in the label and in GS. Unless a claim is pending, it also
    /// saves the win card for rejoins and refreshes the history from the event.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GS.Inst.DRAW_TIME = Txt_DROW_TIME.text;
        if (!Take)
        {
            PlayerPrefs.SetString("lastWining16card", WinCard);
            Lucky16_CardHistoryManager.Inst.SET_HISTO(data);
        }
    }
    /// <summary>
    /// Plays the win sound, stores the win amount, opens the congratulation popup with it, and
    /// saves the win card. All of this happens only when no claim is pending.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data)
    {
        if (!Take)
        {
            Lucky16_SoundManager.Inst.PlaySFX_SPIN(2);
            Take = false;
            TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
            Luky16_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
            TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
            PlayerPrefs.SetString("lastWining16card", WinCard);
            if (Take)
            {
                BTN_TAKE.interactable = true;
                TakeAnimator.enabled = true;
            }
        }
    }

    public void CLICK_DOUBLE()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            // The balance check reads the displayed label, which is filled from TotalChips by
            // Board_TEXT_DATA_SET. Each box's IM_DOUBLE then applies the doubling to its own bet.
            if (float.Parse(Inst.TxtTotalBalance.text) > 0 && float.Parse(Inst.TxtTotalBalance.text) >= Inst.Selected_Bet_Amount)
            {
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    AllBox_LIST[i].IM_DOUBLE();
                }
            }
        }
    }
    /// <summary>
    /// Wipes every box's bet and the play total, and re-enables Repeat so the last sent bets can be
    /// placed again.
    /// </summary>
    public void CLICK_CLEAR()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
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
    /// Clears every box without touching labels or buttons; it is used at the start of a round and
    /// after a claim.
    /// </summary>
    void CLEAR_FOR_NEW_ROUND()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }
    /// <summary>
    /// Sends a claim for the ticket selected in the game info manager, clears the board, and resets
    /// the Take button's look. Nothing happens unless Take is set.
    /// </summary>
    public void TAKE()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
        if (Take)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_16_CLAIM(Lucky16_GameInfo_Manager.Inst.SelectedRow_TicketID));
            CLEAR_FOR_NEW_ROUND();
            TakeAnimator.enabled = false;
            BTN_REPET.interactable = true;
            BTN_TAKE.transform.gameObject.GetComponent<Image>().color = Color.white;
            BTN_TAKE.transform.localScale = Vector3.one;
        }
    }
    /// <summary>
    /// Replays each box in Last_BETBOX_LIST with its My_Last_BetValue. This passes only the same
    /// balance check as Double; it does not check the total being replayed.
    /// </summary>
    public void CLICK_REPET()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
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
    /// Gathers every normal box that has bet text into card_details, keyed by BoxType with an int
    /// amount. Row and Column boxes are never sent. It records those boxes as the last bet and
    /// saves their indexes and amounts for restoring later.
    /// </summary>
    public void BET_SEND()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
        if (!Take)
        {
            JSONObject data = new JSONObject();
            JSONObject data1 = new JSONObject();
            JSONObject card_details = new JSONObject();

            JSONObject clickedIndexes = new JSONObject();
            JSONObject betAmounts = new JSONObject();
            Last_BETBOX_LIST.Clear();

            clickedIndexes.Clear();
            betAmounts.Clear();
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                if (AllBox_LIST[i].Txt_MyBet.text != "" && AllBox_LIST[i].BoxType != "Row" && AllBox_LIST[i].BoxType != "Column")
                {
                    card_details.AddField(AllBox_LIST[i].BoxType, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                    AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                    Last_BETBOX_LIST.Add(AllBox_LIST[i]);
                    clickedIndexes.Add(i);
                    betAmounts.Add(AllBox_LIST[i].Txt_MyBet.text);
                }
            }

            // The comparison with "null" is how an empty card_details is caught, so nothing is
            // sent or saved when no box holds a bet.
            if (card_details.ToString() != "null")
            {
                // Message shape: {en, _id, data: {card_details: {...}}, AC}, where AC is the auto
                // toggle's state.
                data.AddField("en", "LUCKY_CARD_PLACE_BET");
                data.AddField("_id", GS.Inst._userData.Id);
                data1.AddField("card_details", card_details);
                data.AddField("data", data1);
                data.AddField("AC", CHECK_AC());

                SocketHandler.Inst.SendData(data);

                // These two arrays are written in the same loop order, which keeps them aligned
                // index by index for JOIN_OLD_GAME.
                PlayerPrefs.SetString("lastChips16card_data", clickedIndexes.ToString());
                PlayerPrefs.SetString("lastBet16card_data", betAmounts.ToString());
                PlayerPrefs.SetString("lastWining16card", WinCard);

                // Under Print_V the board is cleared right away for the next entry; otherwise
                // betting locks for the rest of the round.
                if (GS.Inst.Print_V) Clear_Old_Bet_List();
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
    /// <summary>
    /// Clears every box after a send under Print_V, in the same way as CLEAR_FOR_NEW_ROUND.
    /// </summary>
    void Clear_Old_Bet_List()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    /// <summary>
    /// Returns the auto toggle's isOn value for the bet message. It also plays the click sound, so
    /// BET_SEND plays it twice.
    /// </summary>
    bool CHECK_AC()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
        bool ok = false;
        if (Toggle_AC.isOn)
        {
            ok = true;
        }
        else
        {
            ok = false;
        }
        return ok;
    }
    /// <summary>
    /// Passing true opens betting and passing false locks it. This covers both the board input gate
    /// in Update, through CLICK_ACTION, and the Clear, Repeat, Double and Bet buttons.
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
    /// Clears the bet system, shows the loader, and asks the server to close the game; the screen
    /// change is left to the server's reply.
    /// </summary>
    public void CLOSE_GAME()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
        Lucky16_EventSetup.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_CLOSE_GAME());
    }

    /// <summary>
    /// Only ticket text longer than 3 characters is sent. The loader stays visible until the claim
    /// reply arrives.
    /// </summary>
    public void TICKET_CLAIM()
    {
        Lucky16_SoundManager.Inst.PlaySFX(0);
        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_16_CLAIM(InputTicket_Text.text));
        }
    }

    /// <summary>
    /// Writes the server's bet limits into the four labels, each with an "IN :" or "OUT :" prefix.
    /// </summary>
    public void SET_MIN_MAX(string min_IN, string min_OUT, string max_IN, string max_OUT)
    {
        TxtMin_IN.text = "IN :" + min_IN;
        TxtMin_OUT.text = "OUT :" + min_OUT;
        TxtMax_IN.text = "IN :" + max_IN;
        TxtMax_OUT.text = "OUT :" + max_OUT;
    }

    /// <summary>
    /// Turns both spinner wheels to the resting angle of the given card, in steps of 22.5°. For
    /// example, "K" with "C" sets both wheels to 67.5°. Letters not listed leave that wheel where
    /// it was.
    /// </summary>
    public void SET_SPIN_AT_START(string cType, string cName)
    {
        switch (cName)
        {
            case "A":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 45);
                break;
            case "K":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 67.5f);
                break;
            case "Q":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case "J":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 22.5f);
                break;
        }

        switch (cType)
        {
            case "C":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 67.5f);
                break;
            case "F":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case "B":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 45);
                break;
            case "L":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 22.5f);
                break;
        }
    }

    /// <summary>
    /// Passing true hides every play label by setting its scale to zero, and false shows them again
    /// at scale one.
    /// </summary>
    public void PLAY_LEBLE_HIDE(bool fl)
    {
        if (fl)
        {
            for (int i = 0; i < Play_leble_List.Count; i++)
            {
                Play_leble_List[i].transform.localScale = Vector3.zero;
            }
        }
        else
        {
            for (int i = 0; i < Play_leble_List.Count; i++)
            {
                Play_leble_List[i].transform.localScale = Vector3.one;
            }
        }
    }
}
