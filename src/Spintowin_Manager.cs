/*
 * Runs the spin-to-win betting board: it turns mouse clicks on the number boxes into chip changes,
 * sends the chips as bet events over the socket, and applies JSON payloads for rejoining, timer
 * start, spin and win to the on-screen state. Every bet path builds card_details from the boxes'
 * Txt_MyBet texts and records the chipped boxes in Last_BETBOX_LIST so Repeat can replay them.
 * BET_SEND stores box indexes, amounts and the win number in PlayerPrefs, and JOIN_OLD_GAME reads
 * them back to restore chips after a reconnect. Take, CLICK_ACTION and the button states shared
 * across methods decide which input is accepted at any moment.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Spintowin_Manager : MonoBehaviour
{
    /// <summary>
    /// Static handle set in Awake; Update itself reaches BTN_REPET through it, and the last
    /// instance to wake replaces any earlier one.
    /// </summary>
    public static Spintowin_Manager Inst;

    [Header("IN GAME CONTROLODLER")]
    public int Selected_Bet_Amount = 0;
    public string GameID = "";
    internal int GameMainTimer = 0;
    internal int GameSpinTimer = 0;
    internal int RoundStartTimer = 0;
    /// <summary>
    /// Held as text so it can be written to PlayerPrefs as is; START_SPIN and the start_spin rejoin
    /// case int.Parse it, so it must hold an integer by then.
    /// </summary>
    internal string Win_Number = "";
    /// <summary>
    /// Read by SHOW_SPINED_VALUE with int.Parse, so it must stay integer text; "0" hides the value
    /// object and any other number picks the sprite path.
    /// </summary>
    public string X_Value = "0";
    /// <summary>
    /// Sent with the game-info request in Start; JOIN_OLD_GAME sets it to false.
    /// </summary>
    public bool GameType_isBET = true;
   
    /// <summary>
    /// Gates every board click in Update; DISABLE_BUTTON_AFTER_10SEC sets it together with the
    /// buttons.
    /// </summary>
    public bool CLICK_ACTION = true;
    
    public Button BTN_INFO;
    public Button BTN_CLEAR;
    public Button BTN_REPET;
    public Button BTN_DOUBLE;
    public Button BTN_BET;
    public Button BTN_TAKE;
    public Button BTN_ADVANCE;
    public Button BTN_CANCEL_TICKET;
    public Button BTN_ACCOUNT;
    [SerializeField] private Spintowin_Spinner Spinner;
    [SerializeField] private Spintowin_TimerHendler TimerHendler;
    /// <summary>
    /// Each box's GameObject name is the key sent in card_details and its list index is what gets
    /// persisted, so the list order must match between saving a bet and restoring it in
    /// JOIN_OLD_GAME.
    /// </summary>
    [SerializeField] private System.Collections.Generic.List<_0To9_NumberHendler> AllBox_LIST;
    /// <summary>
    /// Its first child must carry an Image, which SHOW_SPINED_VALUE fills with the sprite loaded
    /// for X_Value.
    /// </summary>
    [SerializeField] private GameObject SpinX_Value_OBJ;
    [SerializeField] Text Txt_CenterSpin_Number;
    [SerializeField] private InputField InputTicket_Text;
    [SerializeField] private InputField Input_Cencel_TicketID;
    /// <summary>
    /// Hidden in Start on both branches of the Print_V check.
    /// </summary>
    [SerializeField] private GameObject ClaimBox;

    [Header("..............................................")]
    public Animator TakeAnimator;
    public Text TxtAdminText;
    [SerializeField] private Toggle Toggle_AC;
    [SerializeField] public Text TxtGameID;
    [SerializeField] public Text TxtTotalBalance;
    [SerializeField] public Text TxtWinChips;
    [SerializeField] public Text TxtPlayChips;
    [SerializeField] public Text Txt_DROW_TIME;
    [SerializeField] private GameObject Spinner_Circle;
    /// <summary>
    /// Boxes that held chips at the last send or restore; CLICK_REPET replays exactly these.
    /// </summary>
    [SerializeField] private System.Collections.Generic.List<_0To9_NumberHendler> Last_BETBOX_LIST;


    public JSONObject Last_BetSelected_List = new JSONObject();



    /// <summary>
    /// Filled from the "win" field in JOIN_OLD_GAME and shown by Board_TEXT_DATA_SET and
    /// CONGO_WINNING.
    /// </summary>
    public double TotalWin_Chips;
    /// <summary>
    /// A value above zero after rejoining means chips are already on this round, which sets
    /// BetPlaced and triggers the chip restore.
    /// </summary>
    public double TotalPlay_Chips;

    public bool Play_Plus = true;
    /// <summary>
    /// While true, Update ignores clicks and bet, clear, double and repeat do nothing; only TAKE
    /// acts on it.
    /// </summary>
    public bool Take = false;
    public bool BetPlaced = false;

    public System.Collections.Generic.List<Sprite> Selecetd_BET_Background_List;
    public GameObject GreenBetSelection;

    /// <summary>
    /// startTime, timer and held drive hold-to-repeat: held is true when no press is being tracked,
    /// a left press records startTime and clears held, and while the button stays down timer adds
    /// deltaTime until it passes startTime + holdTime.
    /// </summary>
    private float startTime;
    /// <summary>
    /// With 0.4 s and 60 frames per second (about 0.0167 s a frame), repeated clicks start after
    /// about 24 frames and then fire once every frame until release.
    /// </summary>
    public float holdTime = 0.4f;
    private float timer;
    private bool held = true;
    /// <summary>
    /// Scratch flag for the right-click scan that decides whether Repeat becomes available again.
    /// </summary>
    private bool Box_Blank;
    /// <summary>
    /// Prefix for the countdown text that start_roundtimer rewrites every second.
    /// </summary>
    string AdminMessage = "";

    //ChangePasword 
    public InputField Input_OldPass;
    public InputField Input_NewPass;
    public InputField Input_ConfPass;
    [SerializeField] GameObject PassScreen;

    private void Awake()
    {
        // Awake runs before any Start in Unity, so Inst is already set when other components read
        // it in their own Start.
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

    private void Start()
    {
        // Print_V decides whether the BET button is shown; the claim box starts hidden either way.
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
        // Requests the current game state first, then reports the auto-cancel toggle's current
        // value through AC.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_INFO(GameType_isBET));
        AC(Toggle_AC.isOn);
    }



    private void Update()
    {
        // Checked before any gating so that a release always ends a hold, even one that began just
        // before clicks were disabled.
        if (Input.GetMouseButtonUp(0))
        {
            held = true;
        }
        // Both branches handle input the same way, but in the SpinToWin scene clicks are also
        // ignored while the account, result or advance-draw panel is open (x scale above zero), so
        // they cannot reach boxes behind a panel.
        if (GS.Inst.GetCurrentScene.Equals("SpinToWin"))
        {
            if (CLICK_ACTION && !Take
                && SpinToWin_Account.Inst.transform.localScale.x <= 0f
                && SpinToWin_Result.Inst.transform.localScale.x <= 0f
                && AdvanceDraw_Hendler.Inst.transform.localScale.x <= 0f)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (held == true)
                    {
                        
                        startTime = Time.time;
                        timer = startTime;
                        held = false;
                        // A raycast with a zero direction returns the collider under the pointer;
                        // every 2D collider that can be hit here must carry _0To9_NumberHendler,
                        // or GetComponent returns null.
                        var hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                        if (hit.collider != null)
                        {

                            Lucky12_SoundManager.Inst.PlaySFX(0);
                            hit.collider.gameObject.GetComponent<_0To9_NumberHendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                            // Adding any chip disables Repeat, so Repeat is offered only on an
                            // empty board.
                            if (Spintowin_Manager.Inst.BTN_REPET.interactable == true)
                            {
                                Spintowin_Manager.Inst.BTN_REPET.interactable = false;
                            }
                        }
                    }
                }

                if (Input.GetMouseButtonDown(1))
                {
                    // After the right-click removes chips, the whole board is rescanned: with
                    // chips on 3 and 7, removing 7's chips leaves 3 non-empty, Box_Blank ends
                    // false and Repeat stays disabled.
                    Box_Blank = true;
                    var hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (hit.collider != null)
                    {

                        Lucky12_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<_0To9_NumberHendler>().On_Click_Right_Mouse();
                        for (int i = 0; i < AllBox_LIST.Count; i++)
                        {
                            if (AllBox_LIST[i].Txt_MyBet.text != "")
                            {
                                Box_Blank = false;
                            }
                        }

                        if (Box_Blank == true)
                        {
                            Spintowin_Manager.Inst.BTN_REPET.interactable = true;
                        }
                        else
                        {
                            Spintowin_Manager.Inst.BTN_REPET.interactable = false;
                        }
                    }
                }

                // Because timer starts equal to startTime, the test below is true once the summed
                // deltaTime passes holdTime; from then on each frame with the button down adds
                // another click.
                if (Input.GetKey(KeyCode.Mouse0))
                {
                    if (held == false)
                    {
                        timer += Time.deltaTime;
                        if (timer > startTime + holdTime)
                        {
                            var hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                            if (hit.collider != null)
                            {

                                Lucky12_SoundManager.Inst.PlaySFX(0);
                                hit.collider.gameObject.GetComponent<_0To9_NumberHendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                                if (Spintowin_Manager.Inst.BTN_REPET.interactable == true)
                                {
                                    Spintowin_Manager.Inst.BTN_REPET.interactable = false;
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Same handling as above without the panel checks, for scenes other than SpinToWin.
            if (CLICK_ACTION && !Take)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (held == true)
                    {
                       
                        startTime = Time.time;
                        timer = startTime;
                        held = false;
                        var hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                        if (hit.collider != null)
                        {

                            Lucky12_SoundManager.Inst.PlaySFX(0);
                         hit.collider.gameObject.GetComponent<_0To9_NumberHendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                            if (Spintowin_Manager.Inst.BTN_REPET.interactable == true)
                            {
                                Spintowin_Manager.Inst.BTN_REPET.interactable = false;
                            }
                        }
                    }
                }

                if (Input.GetMouseButtonDown(1))
                {
                    Box_Blank = true;
                    var hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (hit.collider != null)
                    {

                        Lucky12_SoundManager.Inst.PlaySFX(0);
                        hit.collider.gameObject.GetComponent<_0To9_NumberHendler>().On_Click_Right_Mouse();
                        for (int i = 0; i < AllBox_LIST.Count; i++)
                        {
                            if (AllBox_LIST[i].Txt_MyBet.text != "")
                            {
                                Box_Blank = false;
                            }
                        }

                        if (Box_Blank == true)
                        {
                            Spintowin_Manager.Inst.BTN_REPET.interactable = true;
                        }
                        else
                        {
                            Spintowin_Manager.Inst.BTN_REPET.interactable = false;
                        }
                    }
                }

                if (Input.GetKey(KeyCode.Mouse0))
                {
                    if (held == false)
                    {
                        timer += Time.deltaTime;
                        if (timer > startTime + holdTime)
                        {
                            var hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                            if (hit.collider != null)
                            {

                                Lucky12_SoundManager.Inst.PlaySFX(0);
                                hit.collider.gameObject.GetComponent<_0To9_NumberHendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                                if (Spintowin_Manager.Inst.BTN_REPET.interactable == true)
                                {
                                    Spintowin_Manager.Inst.BTN_REPET.interactable = false;
                                }
                            }
                        }
                    }
                }
            }
        }

    }

    public void Board_TEXT_DATA_SET()
    {
      
        // Balance is taken from the user data as is, while win chips get a label prefix.
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
    }

    public void AC(bool ac)
    {
        // Sends the toggle's live isOn value to the socket.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_AUTO_ON_OFF(Toggle_AC.isOn));
    }

    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        // One flag locks or unlocks board clicks and seven buttons; BTN_INFO and BTN_TAKE are left
        // as they are.
        CLICK_ACTION = Enable_Disable;
        BTN_CLEAR.interactable = Enable_Disable;
        BTN_REPET.interactable = Enable_Disable;
        BTN_DOUBLE.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
        BTN_ADVANCE.interactable = Enable_Disable;
        BTN_CANCEL_TICKET.interactable = Enable_Disable;
        BTN_ACCOUNT.interactable = Enable_Disable;
    }

    public void BET_SEND()
    {
        // In the SpinToWin scene a ticked advance draw hands the bet to AdvanceDraw_Hendler;
        // otherwise the chips on the board are sent as one place-bet event, and the ticket list is
        // requested at the end in every case.
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take == false)
        {
            if ((GS.Inst.GetCurrentScene.Equals("SpinToWin")))
            {
                if (AdvanceDraw_Hendler.Inst.check_TickOrNot() == false)
                {
                    JSONObject eventData = new JSONObject();
                    JSONObject data = new JSONObject();
                    JSONObject card_details = new JSONObject();
                    JSONObject List = new JSONObject();
                    JSONObject Data = new JSONObject();

                    Last_BETBOX_LIST.Clear();
                    List.Clear();
                    Data.Clear();
                    for (int i = 0; i < AllBox_LIST.Count; i++)
                    {
                        if (AllBox_LIST[i].Txt_MyBet.text != "")
                        {
                            // Txt_MyBet must hold integer text such as "50", or int.Parse throws
                            // partway through the loop after earlier boxes were already recorded.
                            card_details.AddField(AllBox_LIST[i].name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                            AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                            Last_BETBOX_LIST.Add(AllBox_LIST[i]);
                            List.Add(i);
                            Data.Add(AllBox_LIST[i].Txt_MyBet.text);
                        }
                    }

                    // Skips the send when card_details serialises as "null", the test this code
                    // uses for a board with no chips.
                    if (card_details.ToString() != "null")
                    {
                        eventData.AddField("en", "SINGLE_CHANCE_PLACE_BET");
                        eventData.AddField("_id", GS.Inst._userData.Id);
                        data.AddField("card_details", card_details);
                        eventData.AddField("data", data);
                        eventData.AddField("AC", CHECK_AC());
                        SocketHandler.Inst.SendData(eventData);
                        // Index and amount lists are stored side by side: chips of 10 on index 2
                        // and 20 on index 5 give [2,5] and ["10","20"], which JOIN_OLD_GAME pairs
                        // up again by position.
                        PlayerPrefs.SetString("lastChipsSTW_data", List.ToString());
                        PlayerPrefs.SetString("lastBetSTW_data", Data.ToString());
                        PlayerPrefs.SetString("lastWiningSTW_Number", Win_Number);

                        // With Print_V the board clears at once and controls stay usable;
                        // otherwise the chips stay visible, BetPlaced is set and controls are
                        // locked until DISABLE_BUTTON_AFTER_10SEC(true) runs again, for example in
                        // START_MAIN_TIMER or CLICK_CENCEL_BET.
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
                        TxtPlayChips.text = "0";
                    }
                }
                else
                {
                    Debug.Log("Advance BET >>>>>>>>>>>>>>");
                    AdvanceDraw_Hendler.Inst.SEND_BET_AND_PRINT_ADVANC_DRAW();
                }
            }
            else
            {
                // Outside the SpinToWin scene the advance-draw check is skipped, and after a send
                // the board is always cleared without locking the controls.
                JSONObject eventData = new JSONObject();
                JSONObject data = new JSONObject();
                JSONObject card_details = new JSONObject();
                JSONObject clickedIndexes = new JSONObject();
                JSONObject betAmounts = new JSONObject();

                Last_BETBOX_LIST.Clear();
                clickedIndexes.Clear();
                betAmounts.Clear();
                for (int i = 0; i < AllBox_LIST.Count; i++)
                {
                    if (AllBox_LIST[i].Txt_MyBet.text != "")
                    {
                        card_details.AddField(AllBox_LIST[i].name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                        AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                        Last_BETBOX_LIST.Add(AllBox_LIST[i]);
                        clickedIndexes.Add(i);
                        betAmounts.Add(AllBox_LIST[i].Txt_MyBet.text);
                    }
                }

                if (card_details.ToString() != "null")
                {
                    eventData.AddField("en", "SINGLE_CHANCE_PLACE_BET");
                    eventData.AddField("_id", GS.Inst._userData.Id);
                    data.AddField("card_details", card_details);
                    eventData.AddField("data", data);
                    eventData.AddField("AC", CHECK_AC());
                    SocketHandler.Inst.SendData(eventData);
                    PlayerPrefs.SetString("lastChipsSTW_data", clickedIndexes.ToString());
                    PlayerPrefs.SetString("lastBetSTW_data", betAmounts.ToString());
                    PlayerPrefs.SetString("lastWiningSTW_Number", Win_Number);
                    Clear_Old_Bet_List();
                    Play_Plus = false;
                    BetPlaced = true;
                    BTN_REPET.interactable = true;
                    TxtPlayChips.text = "0";
                }
            }
        }

        // Runs on every call, even when Take blocked the bet or no chips were sent.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_TICKET_LISTS());
    }

    public void SEND_ADVANCE_BET(JSONObject Time_Slote)
    {
        // Same board collection as BET_SEND plus the advance_bet flag and the supplied time slots;
        // nothing goes to PlayerPrefs, so these chips are not restored by JOIN_OLD_GAME, though
        // CLICK_REPET can still replay them.
        JSONObject eventData = new JSONObject();
        JSONObject data = new JSONObject();
        JSONObject card_details = new JSONObject();
        JSONObject clickedIndexes = new JSONObject();
        JSONObject betAmounts = new JSONObject();

        Last_BETBOX_LIST.Clear();
        clickedIndexes.Clear();
        betAmounts.Clear();
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            if (AllBox_LIST[i].Txt_MyBet.text != "")
            {
                card_details.AddField(AllBox_LIST[i].name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                Last_BETBOX_LIST.Add(AllBox_LIST[i]);
                clickedIndexes.Add(i);
                betAmounts.Add(AllBox_LIST[i].Txt_MyBet.text);
            }
        }

        if (card_details.ToString() != "null")
        {
            eventData.AddField("en", "SINGLE_CHANCE_PLACE_BET");
            eventData.AddField("_id", GS.Inst._userData.Id);
            data.AddField("advance_bet", true);
            data.AddField("advance_bet_times", Time_Slote);
            data.AddField("card_details", card_details);
            eventData.AddField("data", data);
            eventData.AddField("AC", CHECK_AC());
            SocketHandler.Inst.SendData(eventData);
            Clear_Old_Bet_List();
            Play_Plus = false;
            BetPlaced = true;
            BTN_REPET.interactable = true;
            TxtPlayChips.text = "0";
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
    /// Also plays the click sound, so each bet send plays it twice, once in the caller and once
    /// here.
    /// </summary>
    bool CHECK_AC()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        bool AUTOCANSEL = false;
        if (Toggle_AC.isOn)
        {
            AUTOCANSEL = true;
        }
        else
        {
            AUTOCANSEL = false;
        }
        return AUTOCANSEL;
    }



    //XXXXXXXXXXXXX    CENCEL  BET      XXXXXXXXXXXXXXXXXXXXXX

    public void OPEN_CENCEL_BET_POP(int action)
    {
        // Any value other than 1 hides the popup. Hiding is done through scale, which leaves the
        // object active, so GameObject.Find, which only finds active objects, can still locate it
        // by name.
        if (action == 1)
        {
            GameObject.Find("TicketCencel_SC").transform.localScale = Vector3.one;
        }
        else
        {
            GameObject.Find("TicketCencel_SC").transform.localScale = Vector3.zero;
        }
    }

    public void CLICK_CENCEL_BET()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        // Empty text and a single space are rejected; the board is cleared first, then the cancel
        // is sent and controls are unlocked again.
        if (Take == false && Input_Cencel_TicketID.text != "" && Input_Cencel_TicketID.text != " ")
        {
            CLICK_CLEAR();
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CANCEL_BET_INPUT(Input_Cencel_TicketID.text));
            Play_Plus = true;
            BetPlaced = false;
            DISABLE_BUTTON_AFTER_10SEC(true);
        }
    }

    //XXXXXXXXXXXXX   JOIN OLD GAME  XXXXXXXXXXXXXXXXXXXXXXXXX

    public void JOIN_OLD_GAME(JSONObject data)
    {
       
        // Rebuilds the round from a rejoin payload: wallet, totals, draw time, history, last spun
        // number, then timer state by game_state, and finally the chip restore from PlayerPrefs.
        PreeLoader.Inst.Stop_Loader();
        Take = false;

        // Each field's JSON text has the configured characters trimmed from both ends before it is
        // used or parsed.
        string Gmae_state = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (Take == false)
        {
            // A win number saved in PlayerPrefs takes priority over the payload's win_card.
            if (!PlayerPrefs.HasKey("lastWiningSTW_Number"))
            {
                Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
            else
            {
                Win_Number = PlayerPrefs.GetString("lastWiningSTW_Number");
            }
        }
        else
        {
            Win_Number = PlayerPrefs.GetString("lastWiningSTW_Number");
        }

        // double.Parse throws unless these fields are numeric text after trimming.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GameType_isBET =false;
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GS.Inst.DRAW_TIME = Txt_DROW_TIME.text;

        if (TotalPlay_Chips > 0.0 && GS.Inst.Print_V == false)
        {
            BetPlaced = true;
        }

        if (Take == false)
        {
            Spintowin_History.Inst.SET_HISTO(data);
            // Needs at least ten entries in last_win_cards; the digit is the text before the first
            // '|' of the tenth entry, and it sets both the centre number and the wheel angle.
            string No = (data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry)).Split('|')[0];
            SHOW_SPINED_VALUE(No);
            SET_SPIN_AT_START(No);
        }
        else
        {
            // Uses the history JSON saved under LastHistSTW_Data instead of the payload.
            JSONObject History = new JSONObject(PlayerPrefs.GetString("LastHistSTW_Data"));
            string No = (History.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry)).Split('|')[0];
            SHOW_SPINED_VALUE(No);
            SET_SPIN_AT_START(No);
            Spintowin_History.Inst.SET_HISTO(History);
        }
       

        Board_TEXT_DATA_SET();

        // game_state values other than the two cases change no timers or buttons.
        switch (Gmae_state)
        {
            case "game_timer_start":
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                // A timer of 1 or less is ignored; at 10 or below controls stay locked, so 8 locks
                // them and 25 unlocks them.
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
                    Debug.Log("TIMER START >>>>>>");
                    TimerHendler.StartTimerAnim(GameMainTimer, 288, true);
                       
                    BTN_REPET.interactable = false;
                }
                break;
            case "start_spin":
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                // The spinner is started here only when the remaining spin timer is zero or below.
                if (GameSpinTimer <= 0)
                {
                    Spinner.AutomaticStartSpinner(GameSpinTimer, int.Parse(Win_Number));              
                }

                break;
        }

        if (Take == true)
        {
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;
            // Rebuilds Last_BETBOX_LIST by pairing saved indexes with saved amounts;
            // lastBetSTW_data needs at least as many entries as lastChipsSTW_data, and each index
            // must fall inside AllBox_LIST.
            if (PlayerPrefs.HasKey("lastChipsSTW_data"))
            {
                JSONObject List = new JSONObject(PlayerPrefs.GetString("lastChipsSTW_data"));
                JSONObject Data = new JSONObject(PlayerPrefs.GetString("lastBetSTW_data"));
                Last_BETBOX_LIST.Clear();
                for (int i = 0; i < List.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(List[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = Data[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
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
            // Restores chips only when this round already holds a bet, Print_V is off and saved
            // data exists.
            if (TotalPlay_Chips > 0.0 && GS.Inst.Print_V == false && PlayerPrefs.HasKey("lastChipsSTW_data"))
            {
                Last_BETBOX_LIST.Clear();
                JSONObject List = new JSONObject(PlayerPrefs.GetString("lastChipsSTW_data"));
                JSONObject Data = new JSONObject(PlayerPrefs.GetString("lastBetSTW_data"));
                for (int i = 0; i < List.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(List[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = Data[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                }

                TxtPlayChips.text = "0";
                for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
                {
                    Last_BETBOX_LIST[i].REPET_LAST_BET_Start();
                }

                // Locking comes first because it also disables Repeat; the next line turns Repeat
                // back on.
                DISABLE_BUTTON_AFTER_10SEC(false);
                BTN_REPET.interactable = true;
            }
        }
    }

    /// <summary>
    /// Sets an absolute z rotation for each digit "0" to "9"; any other string leaves the wheel
    /// where it is.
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


    //xxxxxxxxxxxxxxxxxx TIMER STAT  XXXxxxxxxxxxxxxxxxxxxx

    internal void START_MAIN_TIMER(JSONObject data)
    {
        // Order: stop any round countdown, close the congratulation view, start the timer
        // animation, clear the board unless Take is set, then unlock the controls.
        BetPlaced = false;
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(3);
        STOP_ROUND_TIMER();
        Spintowin_Congratulation.Inst.CLOSE_CONGRATS();
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0, GameMainTimer, false);
        if (Take == false)
        {
            CLEAR_FOR_NEW_ROUND();
        }
        TxtPlayChips.text = "0";
        DISABLE_BUTTON_AFTER_10SEC(true);
    }

    internal void START_NEW_ROUND(JSONObject data)
    {
        // Stops any running countdown first so a second InvokeRepeating on the same method does
        // not stack up and count down twice per second.
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        InvokeRepeating("start_roundtimer", 1.0f, 1.0f);
    }

    /// <summary>
    /// Ticks once a second: with time 5 the text reads "… in 4" after one second and "Place your
    /// chips" after five; a starting value of 0 ends on the first tick at -1.
    /// </summary>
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
        // Clears the countdown text and state; it runs before every new countdown and at each
        // timer start.
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }

    internal void START_SPIN(JSONObject data)
    {
        // Hides the previous result before the new spin starts, and X_Value is stored before the
        // spinner runs so the result display can read it.
        ClOSE_SPINED_VALUE();

        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        Spinner.AutomaticStartSpinner(GameSpinTimer, int.Parse(Win_Number));
    }

    //xxxxxxxxxxxxxxxxxx  WINER NUMBER SHOW XXXxxxxxxxxxxxxxxxxxxx
    public void SHOW_SPINED_VALUE(string no)
    {
        // Shows the number and scales WinValueBox up over half a second; GameObject.Find needs
        // that object active. A non-zero X_Value such as "2" loads the sprite at Resources path
        // "XValues/2".
        Txt_CenterSpin_Number.text = no;
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 1.0f, "y", 1.0f, "z", 1, "time", .5f, "easetype", iTween.EaseType.easeOutExpo));
       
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
        // Scales the same box to zero, keeping it active so the next Find still locates it.
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", iTween.EaseType.easeOutExpo));
    }
    //xxxxxxxxxxxxxxxxxx Double - Repet - CLEAR - TICKET-CLAIM xxxxx

    public void CLICK_DOUBLE()
    {
        // The balance is parsed from the displayed text, so it must be numeric; with "100" and
        // Selected_Bet_Amount 50 doubling runs, with "0" it is blocked.
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take == false && float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
        {
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                AllBox_LIST[i].IM_DOUBLE();
            }
        }
    }

    public void CLICK_CLEAR()
    {
        // Clearing makes Repeat available again and refreshes the board labels.
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take == false)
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
        // Needs at least four characters; the loader is shown before the claim is sent.
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CLAIM(InputTicket_Text.text));
        }
    }

    public void CLICK_REPET()
    {
        // Replays the last recorded chips onto the boxes and then disables Repeat so one press
        // cannot stack the same bet twice.
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take == false && float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
        {
            TxtPlayChips.text = "0";
            for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
            {
                Last_BETBOX_LIST[i].REPET_LAST_BET();
            }

            BTN_REPET.interactable = false;
        }
    }

    public void TAKE()
    {
        // Acts only when Take is set: clears the board, stops the take animation and resets the
        // button's colour and scale.
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take == true)
        {
            CLEAR_FOR_NEW_ROUND();
            TakeAnimator.enabled = false;
            BTN_REPET.interactable = true;
            BTN_TAKE.transform.gameObject.GetComponent<Image>().color = Color.white;
            BTN_TAKE.transform.localScale = Vector3.one;
        }
    }

    //xxxxxxxxxxxxxxxxxx win & CONGZE XXXxxxxxxxxxxxxxxxxxxx
    internal void WINNING_SCREEN(JSONObject data)
    {
        // Draw time is updated every time; the history and saved win number change only when Take
        // is false.
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GS.Inst.DRAW_TIME = Txt_DROW_TIME.text;
        if (Take == false)
        {
            PlayerPrefs.SetString("lastWiningSTW_Number", Win_Number);
            Spintowin_History.Inst.SET_HISTO(data);
        }     
    }

    internal void CONGO_WINNING(JSONObject data)
    {
        // Shows TotalWin_Chips as a bare number, without the prefix that Board_TEXT_DATA_SET adds.
        if (Take == false)
        {
            Lucky12_SoundManager.Inst.PlaySFX(2);
            TxtWinChips.text = TotalWin_Chips.ToString();
            PlayerPrefs.SetString("lastWiningSTW_Number", Win_Number);
        }
    }
    //--------------------------Manage-----------------------
    public void CLOSE_GAME()
    {
        // Clears the event system's bet state and shows the loader before sending the close event.
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Spintowin_EventSystem.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CLOSE_GAME());
        
    }

    //Account_Services
    public void AdvanceDR_Total(string PM)
    {
    }

    //XXXXXXXXXXXXXXXXXX    CHANGE - PASSWORD
    public void Open_ChangePass_SC()
    {
        // Fields are emptied both when the screen opens and when it closes, so earlier input never
        // shows again.
        Input_OldPass.text = "";
        Input_NewPass.text = "";
        Input_ConfPass.text = "";
        PassScreen.transform.localScale = Vector3.one;
    }

    public void Close_Changepass_SC()
    {
        Input_OldPass.text = "";
        Input_NewPass.text = "";
        Input_ConfPass.text = "";
        PassScreen.transform.localScale = Vector3.zero;
    }

    public void Btn_ChangePassword()
    {
        // Checks run in order (current password longer than 3, both new fields filled, new equal
        // to confirm) and the first failure shows its message; only the old and new passwords are
        // sent.
        if (Input_OldPass.text != "" && Input_OldPass.text.Length > 3)
        {
            if (Input_NewPass.text != "" && Input_ConfPass.text != "")
            {
                if (Input_NewPass.text == Input_ConfPass.text)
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
}
