/*
 * Runs the client side of a twelve-card betting table. It applies server data passed to
 * JOIN_OLD_GAME, START_MAIN_TIMER, START_NEW_ROUND, START_SPIN, WINNING_SCREEN and CONGO_WINNING,
 * and keeps the board, buttons and balance texts in step with it. It also sends bets, auto-play
 * toggles, ticket claims and close requests through SocketHandler, using one of two event sets
 * depending on whether the current scene is "12LuckyCards". Board clicks flow from raycasts in
 * Update to each KQJ_Number_Henlder box, and BET_SEND gathers the boxes' bet texts into a
 * card_details object. Lucky12_TimerHendler calls back into PLAY_LEBLE_HIDE,
 * DISABLE_BUTTON_AFTER_10SEC and BET_SEND as its countdown nears the end.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Lucky12_Manager : MonoBehaviour
{
    /// <summary>
    /// Static handle that every Awake overwrites, so the latest manager wins; the timer reaches the
    /// manager through it.
    /// </summary>
    public static Lucky12_Manager Inst;
    public string GameID = "";
    /// <summary>
    /// The balance checks in CLICK_DOUBLE and CLICK_REPET compare against this amount; nothing in
    /// this class assigns it.
    /// </summary>
    public int Selected_Bet_Amount;
    /// <summary>
    /// Seconds left in the betting phase as sent by the server; JOIN_OLD_GAME uses it to decide
    /// whether betting is still open.
    /// </summary>
    internal int GameMainTimer;
    internal int GameSpinTimer;
    internal int RoundStartTimer;
    /// <summary>
    /// Server card string of the form type-value, e.g. "k-12", which is split into WinCardType and
    /// WinCardName.
    /// </summary>
    internal string WinCard;
    /// <summary>
    /// Reward multiplier as text: "0" hides the multiplier badge in SHOW_SPINED_VALUE, and any
    /// other value names a sprite under XValues.
    /// </summary>
    public string X_Value;
    internal string WinCardName;
    internal string WinCardType;
    private string AdminMessage = "";
    [SerializeField]
    private LuckySpin12Card Spinner_CardName;
    [SerializeField]
    private LuckySpin12Card Spinner_CardType;
    [SerializeField]
    private Lucky12_TimerHendler TimerHendler;
    [SerializeField]
    private List<KQJ_Number_Henlder>AllBox_LIST;
    [SerializeField]
    private List<GameObject>Play_leble_List;
    [SerializeField]
    private GameObject SpinX_Value_OBJ;
    public GameObject XANIM;
    public Text TxtAdminText;
    [SerializeField]
    private Toggle Toggle_AC;
    public Text Txt_UserName;
    [SerializeField]
    private Image CenterWinCardName;
    [SerializeField]
    private Image CenterWinType;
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
    private InputField InputTicket_Text;

    [SerializeField]
    private GameObject ClaimBox;

    /// <summary>
    /// Passed to the game info request in Start; JOIN_OLD_GAME sets it to false.
    /// </summary>
    public bool GameType_isBET;
    /// <summary>
    /// Gate for board clicks in Update; DISABLE_BUTTON_AFTER_10SEC toggles it together with the
    /// action buttons.
    /// </summary>
    public bool CLICK_ACTION;

    public Button BTN_INFO, BTN_CLEAR, BTN_REPET, BTN_DOUBLE, BTN_BET;
    [SerializeField]
    private List<KQJ_Number_Henlder> Last_BETBOX_LIST;
    public JSONObject Last_BetSelected_List = new JSONObject();
    public double TotalWin_Chips;
    public double TotalPlay_Chips;


    [Header("---------MININUM MAXIMUM----------")]
    [SerializeField]
    private Text TxtMin_IN, TxtMin_OUT, TxtMax_IN, TxtMax_OUT;

    [SerializeField]
    private GameObject Spinner_Name_Circle, Spinner_Type_Circle;
    public bool Play_Plus;
    /// <summary>
    /// True once this round's bet was sent in non-print mode or restored on rejoin; it stops the
    /// timer's automatic BET_SEND at eleven seconds.
    /// </summary>
    public bool BetPlaced;
    /// <summary>
    /// Scratch flag for the right-click check; true means no plain box still shows a bet.
    /// </summary>
    private bool Box_Blank;
    private void Awake()
    {
        Inst = this;
        // Resets round state before Start sends the info request, so a fresh scene begins in
        // betting mode with no card and a multiplier of "0".
        GameType_isBET = true;
        CLICK_ACTION = false;
        Play_Plus = true;
        RoundStartTimer = 0;
        GameMainTimer = 0;
        GameSpinTimer = 0;
        WinCard = "";
        GameID = "";
        X_Value = "0";
    }
    // Start is called before the first frame update
    void Start()
    {
        // Print_V decides whether the bet button is shown; the claim box starts hidden either way.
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

        // The scene name picks the ONE or TWO event set; only the second variant greets the user
        // by name.
        if (GS.Inst.GetCurrentScene.Equals("12LuckyCards"))
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_ONE_GAME_INFO(GameType_isBET));
        }
        else
        {
            Txt_UserName.text = "Welcome," + GS.Inst._userData.Name;
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_TWO_GAME_INFO(GameType_isBET));
        }
        // Sends the auto toggle's state to the server once on load.
        AC(Toggle_AC.isOn);
    }

    // Update is called once per frame
    void Update()
    {
        // Clicks count only while betting is open and the game info panel is scaled to zero on x.
        if (CLICK_ACTION&& Lucky12_GameInfo_Manager.Inst.transform.localScale.x<=0)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // A zero-direction 2D raycast picks the collider under the cursor, and the hit
                // object's KQJ_Number_Henlder receives the click.
                RaycastHit2D HitInfo = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (HitInfo.collider!=null)
                {
                    Lucky12_SoundManager.Inst.PlaySFX(0);
                    // A new left click resets the shown win and turns repeat off, since the board
                    // now holds a fresh bet.
                    TxtWinChips.text = "WIN : ₹0";
                    HitInfo.collider.gameObject.GetComponent<KQJ_Number_Henlder>().ON_CLICK_LEFT_MOUSE_BUTTON();

                    if (BTN_REPET.interactable) {
                        BTN_REPET.interactable = false;
                    }
                }
            }

            if (Input.GetMouseButtonDown(1))
            {
                // After a right click, repeat is enabled only when no box other than the Row or
                // Column types shows bet text. For example, removing the last chip turns it back
                // on.
                Box_Blank = true;
                RaycastHit2D HitInfo = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (HitInfo.collider != null)
                {
                    Lucky12_SoundManager.Inst.PlaySFX(0);
                    HitInfo.collider.gameObject.GetComponent<KQJ_Number_Henlder>().ON_CLICK_RIGHT_MOUSE_BUTTON();
                    for (int i= 0;i<AllBox_LIST.Count;i++)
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
        }
    }
    /// <summary>
    /// Sends the auto toggle's current isOn state to the server event for this scene.
    /// </summary>
    public void AC(bool ac)
    {
        if (GS.Inst.GetCurrentScene.Equals("12LuckyCards"))
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_ONE_AUTO_ON_OFF(Toggle_AC.isOn));
        }
        else
        {
            SocketHandler.Inst. SendData(SocketEventManager.Inst.LUCKY_CARD_12_TWO_AUTO_ON_OFF(Toggle_AC.isOn));
        }
    }
    /// <summary>
    /// Rebuilds the table from a server snapshot when entering a running game. It restores wallet,
    /// stake, win, draw time, history, limits and spinner positions, then the phase-specific timer
    /// or spin, then any locally saved bets.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();
        string game_state = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Each field is turned to text and trimmed with the configured characters before parsing;
        // a non-numeric value makes double.Parse throw.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet").ToString().Trim(Casino_Config.Inst.trim_char_arry));

        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GameType_isBET = false;
        Txt_DROW_TIME.text = (data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GS.Inst.DRAW_TIME = Txt_DROW_TIME.text;
        Lucky12_CardHistoryManager.Inst.SET_HISTO(data);

        // Any stake already on the server in non-print mode marks the bet as placed, which blocks
        // the timer's automatic send.
        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
        {
            BetPlaced = true;
        }

        SET_MIN_MAX(data.GetField("bet_config").GetField("min").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry),
        data.GetField("bet_config").GetField("min").GetField("out").ToString().Trim(Casino_Config.Inst.trim_char_arry),
        data.GetField("bet_config").GetField("max").GetField("in").ToString().Trim(Casino_Config.Inst.trim_char_arry),
        data.GetField("bet_config").GetField("max").GetField("out").ToString().Trim(Casino_Config.Inst.trim_char_arry));



        // For example, "l-13" gives WinCardType "L" and WinCardName "K". Letters or values not
        // listed keep the previous values.
        string[] cardVal = WinCard.Split(new char[] { '-' });
        string type = cardVal[0];
        int value = int.Parse(cardVal[1]);
        if (type.Equals("c"))
        {
            WinCardType = "C";
        }
        else if (type.Equals("f"))
        {
            WinCardType = "F";
        }
        else if (type.Equals("k"))
        {
            WinCardType = "B";
        }
        else if (type.Equals("l"))
        {
            WinCardType = "L";
        }

        if (value.Equals(11))
        {
            WinCardName = "J";
        }
        else if (value.Equals(12))
        {
            WinCardName = "Q";
        }
        else if (value.Equals(13))
        {
            WinCardName = "K";
        }
        Board_TEXT_DATA_SET();
        // Snaps the spinner wheels to the stored result instead of animating them.
        SET_SPIN_AT_START(WinCardType, WinCardName);
        switch (game_state)
        {
            case "game_timer_start":
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                // A timer of one or less leaves the board as is. Up to ten seconds means betting
                // has already closed (labels hidden, buttons and clicks off); above ten it stays
                // open.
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
                    // Rejoin mode with 90 as the full length. For example, 25 seconds left shows a
                    // countdown of 25 with the fill moving from 65 toward 90.
                    TimerHendler.StartTimerAnim(GameMainTimer, 90, true);

                    BTN_REPET.interactable = false;

                    LuckySpin12Card.Inst.SHOW_VAL();
                }

                break;
            // The spin is already running, so betting is closed and both wheels spin to the stored
            // card over the remaining spin time.
            case "start_spin":
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                Lucky12_SoundManager.Inst.PlaySFX_SPIN(1); XANIM.SetActive(true);
                Spinner_CardName.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
                Spinner_CardType.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);

                break;
        }
        // Restores the last sent bet from PlayerPrefs. The first key holds indexes into
        // AllBox_LIST and the second holds the matching amounts in the same order.
        if (TotalPlay_Chips > 0 &&!GS.Inst.Print_V && PlayerPrefs.HasKey("lastChips12card_data")&& !GS.Inst.Print_V)
        {
            JSONObject savedIndexes = new JSONObject(PlayerPrefs.GetString("lastChips12card_data"));
            JSONObject savedAmounts= new JSONObject(PlayerPrefs.GetString("lastBet12card_data"));
            
            Last_BETBOX_LIST.Clear();
            for (int a = 0; a < savedIndexes.Count; a++)
            {
                Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(savedIndexes[a].ToString())]);
                Last_BETBOX_LIST[a].My_Last_BetValue = savedAmounts[a].ToString().Trim(Casino_Config.Inst.trim_char_arry);

            }
            // Play chips are zeroed before the boxes replay their saved amounts.
            TxtPlayChips.text = "0";
            for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
            {
                Last_BETBOX_LIST[i].REPET_LAST_BET();
            }

          
            DISABLE_BUTTON_AFTER_10SEC(false);
            BTN_REPET.interactable = true;
            // The shown balance drops by the replayed stake, e.g. 1000 with 150 in play shows 850;
            // TxtPlayChips must hold an integer here.
            TxtTotalBalance.text = (double.Parse(TxtTotalBalance.text) - int.Parse(TxtPlayChips.text)).ToString();
        }
       

 }

    /// <summary>
    /// Same as Board_TEXT_DATA_SET but leaves the win text untouched.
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
        TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;

    }

    /// <summary>
    /// Opens a new betting round. It cancels the pre-round countdown, closes the congratulations
    /// panel, clears board bets, zeroes win and play totals and reopens betting.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data)
    {
        BetPlaced = false;
        Inst.PLAY_LEBLE_HIDE(false);
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(3);
        STOP_ROUND_TIMER();
        Luky12_Congratulation.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        // Non-rejoin mode counts the whole timer down, with the fill starting empty.
        TimerHendler.StartTimerAnim(0, GameMainTimer,false);
        CLEAR_FOR_NEW_ROUND();
        TotalWin_Chips = 0;
        TxtPlayChips.text = "0";
        DISABLE_BUTTON_AFTER_10SEC(true);
    }

    /// <summary>
    /// Shows a server message with a countdown in seconds. STOP_ROUND_TIMER first cancels any
    /// earlier countdown so two never tick together.
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
      
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        InvokeRepeating("start_roundtimer", 1.0f, 1.0f);
    }
    void start_roundtimer()
    {
        // For example, a time of 3 shows "msg in 2", then 1, and at 0 the text switches to "Place
        // your chips" and the repeat stops.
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
    /// Hides the previous result, stores the new card and reward, then spins both wheels toward
    /// that card over the server's spin time.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        ClOSE_SPINED_VALUE();
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(1);
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value= data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        // Same parsing as JOIN_OLD_GAME, e.g. "c-11" gives type "C" and name "J".
        string[] cardVal = WinCard.Split(new char[] { '-' });
        string type = cardVal[0];
        int value = int.Parse(cardVal[1]);
        if (type.Equals("c"))
        {
            WinCardType = "C";
        }
        else if (type.Equals("f"))
        {
            WinCardType = "F";
        }
        else if (type.Equals("k"))
        {
            WinCardType = "B";
        }
        else if (type.Equals("l"))
        {
            WinCardType = "L";
        }

        if (value.Equals(11))
        {
            WinCardName = "J";
        }
        else if (value.Equals(12))
        {
            WinCardName = "Q";
        }
        else if (value.Equals(13))
        {
            WinCardName = "K";
        }
        XANIM.SetActive(true);
        Spinner_CardName.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
        Spinner_CardType.SPIN_PRESS(WinCardName, WinCardType, GameSpinTimer);
    }

    /// <summary>
    /// Loads the card and type sprites by name from Resources, e.g. "Cards/cardQ" and
    /// "Cards/iconB". It then scales up the object named WinValueBox, found by a scene search.
    /// </summary>
    public void SHOW_SPINED_VALUE()
    {
        CenterWinCardName.sprite = Resources.Load<Sprite>("Cards/card" + WinCardName);
        CenterWinType.sprite = Resources.Load<Sprite>("Cards/icon" + WinCardType);
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash(
                  "x", 1f, "y", 1f, "z", 1, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
        // X_Value must parse as an integer; a nonzero value loads "XValues/" plus that text as the
        // badge.
        if (int.Parse(X_Value)!=0)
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
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash(
                  "x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
    }
    /// <summary>
    /// The result phase only updates the next draw time and the history; CONGO_WINNING handles the
    /// win amount.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {
        Txt_DROW_TIME.text = (data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GS.Inst.DRAW_TIME = Txt_DROW_TIME.text;
        Lucky12_CardHistoryManager.Inst.SET_HISTO(data);

    }

    internal void CONGO_WINNING(JSONObject data)
    {
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(2);

        TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Luky12_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());

        TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
    }

    /// <summary>
    /// Needs a positive shown balance of at least Selected_Bet_Amount. Every box then doubles
    /// itself and the play total doubles, e.g. 75 becomes 150.
    /// </summary>
    public void CLICK_DOUBLE()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
        {
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                AllBox_LIST[i].IM_DOUBLE();
            }

            TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(TxtPlayChips.text)).ToString();
        }
    }

    /// <summary>
    /// Wipes all box bets and the play total, and re-enables repeat so the last bet can be
    /// replayed.
    /// </summary>
    public void CLICK_CLEAR()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        TxtPlayChips.text = "0";
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
        BTN_REPET.interactable = true;
        Board_TEXT_DATA_SET();
    }

    private void CLEAR_FOR_NEW_ROUND()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    /// <summary>
    /// Replays the stored last bet onto the boxes after the same balance check as CLICK_DOUBLE.
    /// Repeat then stays off until the board is cleared or a bet is sent.
    /// </summary>
    public void CLICK_REPET()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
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
    /// <summary>
    /// Collects every box with bet text, other than Row and Column, into card_details keyed by its
    /// BoxType. It sends this with the auto flag and saves the indexes and amounts to PlayerPrefs
    /// for rejoin and repeat.
    /// </summary>
    public void BET_SEND()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        JSONObject sendData = new JSONObject();
        JSONObject card_detailsData = new JSONObject();
        JSONObject BoxData = new JSONObject();
        // These local lists, not the public field of the same name, are what gets written to
        // PlayerPrefs.
        JSONObject Last_BetSelected_List = new JSONObject();
        JSONObject Last_BetBox_List = new JSONObject();
        // Last_BETBOX_LIST is cleared before the empty check, so a send with no bets also drops
        // the previous repeat set.
        Last_BETBOX_LIST.Clear();
        Last_BetSelected_List.Clear();
        Last_BetBox_List.Clear();
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            if (AllBox_LIST[i].Txt_MyBet.text != "" && AllBox_LIST[i].BoxType != "Row" && AllBox_LIST[i].BoxType != "Column")
            {
                BoxData.AddField(AllBox_LIST[i].BoxType, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                Last_BETBOX_LIST.Add(AllBox_LIST[i]);
                Last_BetSelected_List.Add(i);
                Last_BetBox_List.Add(AllBox_LIST[i].Txt_MyBet.text);
               
            }
        }
        // With no bets, nothing is sent or saved and the button states stay as they were.
        if (BoxData.Count == 0)
        {
            return;
        }
        
        if (GS.Inst.GetCurrentScene.Equals("12LuckyCards"))
        {
            sendData.AddField("en", "LUCKY_CARD_12_ONE_PLACE_BET");
        }
        else
        {
            sendData.AddField("en", "LUCKY_CARD_12_TWO_PLACE_BET");
        }
        sendData.AddField("_id", GS.Inst._userData.Id);
        card_detailsData.AddField("card_details", BoxData);
        sendData.AddField("data", card_detailsData);
        sendData.AddField("AC", CHECK_AC());
        SocketHandler.Inst.SendData(sendData);
        PlayerPrefs.SetString("lastChips12card_data", Last_BetSelected_List.ToString());
        PlayerPrefs.SetString("lastBet12card_data", Last_BetBox_List.ToString());
        PlayerPrefs.SetString("lastWining12card", WinCard);

        // Print mode clears the board for the next ticket; otherwise the round is marked as bet
        // and the board locks.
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

    private void Clear_Old_Bet_List()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    /// <summary>
    /// Plays the click sound and returns the auto toggle's state.
    /// </summary>
    private bool CHECK_AC()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        bool ac= false;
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

    /// <summary>
    /// Passing true opens betting (clicks and all four action buttons); false closes it.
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
    /// Clears the bet system, shows the loader and asks the server to close this scene's game.
    /// </summary>
    public void CLOSE_GAME()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Lucky12_EventSetup.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        if (GS.Inst.GetCurrentScene.Equals("12LuckyCards"))
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_ONE_CLOSE_GAME());
        }
        else
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_TWO_CLOSE_GAME());
        }
    }



    /// <summary>
    /// Sends a claim only for input longer than three characters, e.g. "1234" goes out and "123"
    /// does nothing.
    /// </summary>
    public void TICKET_CLAIM()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            if (GS.Inst.GetCurrentScene.Equals("12LuckyCards"))
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_ONE_CLAIM_TICKET(InputTicket_Text.text));
            }
            else
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_TWO_CLAIM_TICKET(InputTicket_Text.text));
            }
        }
    }


    /// <summary>
    /// Writes the raw server strings for the minimum and maximum in/out limits.
    /// </summary>
    public void SET_MIN_MAX(string min_IN,string min_OUT,string max_IN,string max_OUT)
    {
        TxtMin_IN.text = "IN :" + min_IN;
        TxtMin_OUT.text = "OUT :" + min_OUT;
        TxtMax_IN.text = "IN :" + max_IN;
        TxtMax_OUT.text = "OUT :" + max_OUT;
    }

    /// <summary>
    /// Snaps the wheels to a result without animation. Names step by 30 degrees (K -30, Q 0, J 30)
    /// and types use C 0, F 30, B -30, L 60; unknown letters keep the current rotation.
    /// </summary>
    public void SET_SPIN_AT_START(string cType,string cName)
    {
        switch (cName)
        {
            case "K" :
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, (-30));
                break;
            case "Q":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, (0));
                break;
            case "J":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, (30));
                break;
        }
        switch (cType)
        {
            case "C":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, (0));
                break;
            case "F":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, (30));
                break;
            case "B":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, (-30));
                break;
            case "L":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, (60));
                break;
        }
    }

    /// <summary>
    /// Passing true hides every play label by scaling it to zero; false shows them at scale one.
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
