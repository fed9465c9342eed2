/*
 * Runs the client side of one card-betting board as a scene singleton. Mouse clicks, right clicks
 * and long presses on box colliders become chip changes on UB_Number_Hendler boxes. BET_SEND packs
 * the boxes' bet texts into a place-bet message for SocketHandler and saves them to PlayerPrefs so
 * they can be replayed later. JOIN_OLD_GAME rebuilds the board from a server snapshot, and
 * START_NEW_ROUND, START_MAIN_TIMER, START_SPIN, WINNING_SCREEN and CONGO_WINNING take the round
 * from countdown through betting to the card throw and payout. The shared flags CLICK_ACTION, Take
 * and BetPlaced decide which input and buttons are live at each stage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UB_Manager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so other scripts can reach the manager only after this object has woken; if a
    /// second instance wakes, it replaces the first.
    /// </summary>
    public static UB_Manager Inst;

    public string GameID = "";
    public int Selected_Bet_Amount;

    /// <summary>
    /// Seconds read from the server's "timer" field; JOIN_OLD_GAME locks betting once it is 10 or
    /// less.
    /// </summary>
    internal int GameMainTimer;
    internal int GameSpinTimer;
    internal int RoundStartTimer;
    /// <summary>
    /// Prefix of the countdown text. It is emptied when the countdown ends or is stopped.
    /// </summary>
    string AdminMessage = "";

    public JSONObject Last_BetSelected_List = new JSONObject();

    #region UI_Variables
    [SerializeField] private UB_TimerHendler TimerHendler;
    /// <summary>
    /// Order matters: BET_SEND saves each bet by its index in this list, and JOIN_OLD_GAME looks
    /// saved indexes up here again, so reordering the boxes maps saved bets to different boxes.
    /// </summary>
    [SerializeField] private List<UB_Number_Hendler> AllBox_LIST;

    public Button BTN_INFO, BTN_CENCEL_BET, BTN_REPET, BTN_BET, BTN_TAKE, BTN_DOUBLE;

    public GameObject BetSelection_Ring;
    public GameObject Girl_Active;
    public GameObject CenterCardAnim;

    public Image Center_WinCardImage;

    public List<Sprite> Selecetd_BET_Background_List;

    [SerializeField] private InputField InputTicket_Text;
    [SerializeField] private GameObject ClaimBox;
    /// <summary>
    /// Card name from the server. It is used as a Resources sprite name and saved under
    /// "lastWiningUB_Number".
    /// </summary>
    internal string Win_Number;
    public string X_Value;
    public bool GameType_isBET = true;
    /// <summary>
    /// Gates all mouse input in Update; DISABLE_BUTTON_AFTER_10SEC keeps it in step with the bet
    /// buttons.
    /// </summary>
    public bool CLICK_ACTION = true;


    public Animator TakeAnimator;
    public Text TxtAdminText;

    [SerializeField] public Text TxtGameID;
    [SerializeField] public Text TxtTotalBalance;
    [SerializeField] public Text Txt_DROW_TIME;
    [SerializeField] public Text TxtTotalWin;
    [SerializeField] public Text TxtPlayChips;

    public JSONObject ThrowCardJsonList = new JSONObject();

    public double TotalWin_Chips=0;
    public double TotalPlay_Chips=0;

    #endregion UI_Variables

    /// <summary>
    /// Boxes that held a bet at the last send, or that were rebuilt from PlayerPrefs; CLICK_REPET
    /// replays exactly these.
    /// </summary>
    [SerializeField] private List<UB_Number_Hendler> Last_BETBOX_LIST;

    public bool Play_Plus = true;

    /// <summary>
    /// While true, betting input and the bet buttons do nothing, and TAKE is the only action that
    /// sends.
    /// </summary>
    public bool Take = false;

    public bool BetPlaced = false;

    #region  Private_Variables

    /// <summary>
    /// startTime, held and timer drive hold-to-repeat: held is true when no press is being tracked,
    /// a left press sets it false, and a release sets it true again.
    /// </summary>
    float startTime;
    public float holdTime = 0.4f;
    private bool held = true;
    private float timer;

    /// <summary>
    /// Used for one-side-only betting: a click on a "U" box resets the Bahar handler and a click on
    /// a "B" box resets the Andar handler.
    /// </summary>
    public UB_Number_Hendler Andar_NumberHendler;
    public UB_Number_Hendler Bahar_NumberHendler;

    private bool Box_Blank = false;
    #endregion Private_Variables

    #region UNITY_CALLS
    /// <summary>
    /// Resets every round flag, so a reloaded scene starts open for betting with no win card and no
    /// pending take.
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

    // Start is called before the first frame update
    void Start()
    {
        // The bet button is visible only when Print_V is true; the claim box starts hidden in both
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
        // Requests game info as soon as the scene starts; GameType_isBET is still true here
        // because Awake set it.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_GAME_INFO(GameType_isBET));
    }

    // Update is called once per frame
    void Update()
    {
        // The release is handled before the press check, so a press in a later frame can start a
        // new click and hold cycle.
        if (Input.GetMouseButtonUp(0))
        {
            held = true;
        }
        // Input counts only while clicks are allowed, no take is pending and the UB_GameInfo panel
        // is collapsed to a zero x scale.
        if (CLICK_ACTION == true && Take == false && UB_GameInfo.Inst.transform.localScale.x <= 0)
        {
            if (Input.GetMouseButtonDown(0) && held == true)
            {
                startTime = Time.time;
                timer = startTime;
                held = false;
                // A raycast with a zero direction is a point test at the cursor's world position;
                // every collider it hits is expected to carry a UB_Number_Hendler.
                RaycastHit2D sp = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (sp.collider != null)
                {
                    Lucky12_SoundManager.Inst.PlaySFX(0);
                    TxtTotalWin.text = "0";
                    if (sp.collider.gameObject.GetComponent<UB_Number_Hendler>().Type.Equals("U"))
                    {
                        Bahar_NumberHendler.IM_Reset();
                    }
                    else if (sp.collider.gameObject.GetComponent<UB_Number_Hendler>().Type.Equals("B"))
                    {
                        Andar_NumberHendler.IM_Reset();
                    }

                    sp.collider.gameObject.GetComponent<UB_Number_Hendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                    // Any new chip ends the chance to repeat the previous bet.
                    if (BTN_REPET.interactable)
                    {
                        BTN_REPET.interactable = false;
                    }
                }
            }

            //double Right MOUSE Click 
            if (Input.GetMouseButtonDown(1))
            {
                // Box_Blank starts true and stays true only if every box's bet text is empty after
                // the right click. If any box still shows "50", repeat stays disabled.
                Box_Blank = true;
                RaycastHit2D sp = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (sp.collider != null)
                {
                    Lucky12_SoundManager.Inst.PlaySFX(0);
                    sp.collider.gameObject.GetComponent<UB_Number_Hendler>().On_Click_Right_Mouse();

                    for (int i = 0; i < AllBox_LIST.Count; i++)
                    {
                        if (AllBox_LIST[i].Txt_MyBet.text != "")
                        {
                            Box_Blank = false;
                        }

                    }
                    if (Box_Blank == true)
                    {
                        BTN_REPET.interactable = true;
                    }
                    else
                    {
                        BTN_REPET.interactable = false;
                    }

                }

            }

            //HOLD INPUT BEHAVIOUR
            if (Input.GetKey(KeyCode.Mouse0) && !held)
            {
                // Time keeps adding up from the press. Once it passes startTime plus holdTime,
                // each frame adds a click on whatever box is under the cursor, so dragging while
                // held bets on every box crossed. For a press at 10.0 s with 0.4 s, this starts
                // after 10.4 s.
                timer += Time.deltaTime;
                if (timer > startTime + holdTime)
                {
                    RaycastHit2D sp = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    if (sp.collider != null)
                    {
                        Lucky12_SoundManager.Inst.PlaySFX(0);
                        if (sp.collider.gameObject.GetComponent<UB_Number_Hendler>().Type.Equals("U"))
                        {
                            Bahar_NumberHendler.IM_Reset();
                        }
                        else if (sp.collider.gameObject.GetComponent<UB_Number_Hendler>().Type.Equals("B"))
                        {
                            Andar_NumberHendler.IM_Reset();
                        }
                        sp.collider.gameObject.GetComponent<UB_Number_Hendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
                        if (BTN_REPET.interactable)
                        {
                            BTN_REPET.interactable = false;
                        }
                    }
                }
            }
            //HOLD INPUT BEHAVIOUR END

        }
    }

    #endregion
    #region PREECODE_FUNCTIONS
    /// <summary>
    /// True enables and false disables: CLICK_ACTION and four buttons all follow the argument. The
    /// take button is not touched.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        CLICK_ACTION = Enable_Disable;
        BTN_CENCEL_BET.interactable = Enable_Disable;
        BTN_DOUBLE.interactable = Enable_Disable;
        BTN_REPET.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
    }

    public void BET_SEND()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take == false)
        {
            JSONObject FINALDATA = new JSONObject();
            JSONObject DATAMAIN = new JSONObject();
            JSONObject BETLIST = new JSONObject();

            JSONObject EV_SEND_LIST = new JSONObject();
            JSONObject BV_SEND_LIST = new JSONObject();

            // The last-bet list is rebuilt from scratch, so after a send with no bets it is left
            // empty.
            Last_BETBOX_LIST.Clear();
            EV_SEND_LIST.Clear();
            BV_SEND_LIST.Clear();

            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                if (AllBox_LIST[i].Txt_MyBet.text != "")
                {
                    // Each field is named after the box GameObject, with the box's text parsed as
                    // an int; text that is not a number throws here.
                    BETLIST.AddField(AllBox_LIST[i].name, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                    AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                    Last_BETBOX_LIST.Add(AllBox_LIST[i]);

                    // Box indexes and amount strings go into two parallel arrays in the same
                    // order. Bets of "10" on box 2 and "20" on box 5 give [2,5] and ["10","20"].
                    EV_SEND_LIST.Add(i);
                    BV_SEND_LIST.Add(AllBox_LIST[i].Txt_MyBet.text);
                }
            }
            
            // An empty BETLIST is detected by its "null" text; then nothing is sent or saved and
            // no state changes.
            if (BETLIST.ToString() != "null")
            {
                FINALDATA.AddField("en", "ANDAR_BAHAR_PLACE_BET");
                FINALDATA.AddField("_id", GS.Inst._userData.Id);
                DATAMAIN.AddField("card_details", BETLIST);
                FINALDATA.AddField("data", DATAMAIN);
                SocketHandler.Inst.SendData(FINALDATA);

                // These three keys are what JOIN_OLD_GAME reads back to restore the bet and the
                // win card.
                PlayerPrefs.SetString("lastChipsUB_data", EV_SEND_LIST.ToString());
                PlayerPrefs.SetString("lastBetUB_data", BV_SEND_LIST.ToString());
                PlayerPrefs.SetString("lastWiningUB_Number", Win_Number);

                // With Print_V the boxes are cleared at once, so a new bet can follow; otherwise
                // input is locked and the round is marked as bet.
                if (GS.Inst.Print_V)
                {
                    Clear_Old_Bet_List();
                }
                else
                {
                    BetPlaced = true;
                    DISABLE_BUTTON_AFTER_10SEC(false);
                }
                // Repeat is re-enabled after the lock call above has switched it off.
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
    #endregion PREECODE_FUNCTIONS

    #region AUTO_JSON_HENDLING
    /// <summary>
    /// Restores a running game: it parses the snapshot's wallet, bet and win totals, refreshes the
    /// board, applies the game_state phase and then redraws any saved bet and the centre card.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();
        Take = false;

        string game_state = data["game_state"].ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data["game_id"].ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // A win card saved in PlayerPrefs is preferred over the snapshot's win_card.
        if (Take == false && PlayerPrefs.HasKey("lastWiningUB_Number") == false)
        {
            Win_Number = data["win_card"].ToString().Trim(Casino_Config.Inst.trim_char_arry);
        }
        else
        {
            Win_Number = PlayerPrefs.GetString("lastWiningUB_Number");
        }
        // double.Parse throws if any of these fields is not numeric after trimming.
        GS.Inst._userData.TotalChips = double.Parse(data["total_wallet"].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data["user_total_bet_amount"].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data["win"].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GameType_isBET = false;
        Txt_DROW_TIME.text = data["next_deal_time"].ToString().Trim(Casino_Config.Inst.trim_char_arry);

        if (TotalPlay_Chips > 0 && GS.Inst.Print_V == false)
        {
            BetPlaced = true;
        }
        if (Take == false)
        {
            BetPlaced = false;
            UB_History.Inst.SET_HISTO(data);
        }
        else
        {
            JSONObject HistoryData;
            // Saved history is used only when its key exists and does not hold the text "null";
            // otherwise the snapshot itself serves as history.
            if (PlayerPrefs.HasKey("LastHistUB_Data") && PlayerPrefs.GetString("LastHistUB_Data") != "null")
            {
                HistoryData = new JSONObject(PlayerPrefs.GetString("LastHistUB_Data"));
            }
            else
            {
                HistoryData = data;
            }
            UB_History.Inst.SET_HISTO(HistoryData);
        }

        Board_TEXT_DATA_SET();
        switch (game_state)
        {
            case "game_timer_start":
                GameMainTimer = int.Parse(data["timer"].ToString().Trim(Casino_Config.Inst.trim_char_arry));
                // With a timer of 1 or less, nothing here runs. A timer of 8 locks betting, while
                // 25 leaves it open.
                if (GameMainTimer > 1)
                {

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
                    TimerHendler.StartTimerAnim(GameMainTimer, 45,true);
                    BTN_REPET.interactable = false;
                }
                break;
            case "start_spin":
                // During the spin, input is locked, and the thrown cards are shown only when
                // win_info carries under_cards.
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data["timer"].ToString().Trim(Casino_Config.Inst.trim_char_arry));
                if (Take == false)
                {
                    if (data["win_info"].HasField("under_cards"))
                    {
                        Debug.Log("AB Card FOUNDS ::::::::");
                        Girl_Active.SetActive(true);
                        string Under_Card = data["win_info"]["under_cards"].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                        string Outter_card = data["win_info"]["bahar_cards"].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                        UB_Girl_Start.Inst.AndarBaharCard_SET(Under_Card, Outter_card);
                    }
                }

                break;
        }

        if (Take)
        {
            TakeAnimator.enabled = true;
            BTN_TAKE.interactable = true;
            // Each saved index must still fall inside AllBox_LIST; the amounts are matched to
            // boxes by position in the parallel arrays.
            if (PlayerPrefs.HasKey("lastChipsUB_data"))
            {
                JSONObject savedIndexes = new JSONObject(PlayerPrefs.GetString("lastChipsUB_data"));
                JSONObject savedAmounts = new JSONObject(PlayerPrefs.GetString("lastBetUB_data"));

                Last_BETBOX_LIST.Clear();
                for (int i = 0; i < savedIndexes.Count; i++)
                {
                    Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(savedIndexes[i].ToString())]);
                    Last_BETBOX_LIST[i].My_Last_BetValue = savedAmounts[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
                }

                // The play total is zeroed before each box replays its saved amount.
                TxtPlayChips.text = "0";
                for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
                {
                    Last_BETBOX_LIST[i].REPET_LAST_BET_Start();
                }
                BTN_REPET.interactable = false;
            }
          
            JSONObject lastHistory = new JSONObject(PlayerPrefs.GetString("LastHistUB_Data"));

            string Last_Win_Card = lastHistory["last_win_cards"][0].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            // Only the text before the first '|' names the sprite; for "X|Y" the centre image
            // loads "X". Resources.Load returns null if no such sprite exists.
            string[] ABWinCard= Last_Win_Card.Split('|');
            Center_WinCardImage.sprite = Resources.Load("UnderBahar/CenterCardAnimation/"+ABWinCard[0], typeof(Sprite)) as Sprite;

        }
        else
        {
            TakeAnimator.enabled = false;
            // A saved bet is redrawn only when the server reports a bet above zero; the board is
            // then locked, but repeat stays available.
            if (TotalPlay_Chips > 0 && GS.Inst.Print_V == false)
            {
                if (PlayerPrefs.HasKey("lastChipsUB_data") && GS.Inst.Print_V == false)
                {
                    JSONObject savedIndexes = new JSONObject(PlayerPrefs.GetString("lastChipsUB_data"));
                    JSONObject savedAmounts = new JSONObject(PlayerPrefs.GetString("lastBetUB_data"));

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
            string Last_Win_Card = data["last_win_cards"][0].ToString().Trim(Casino_Config.Inst.trim_char_arry);

            string[] ABWinCard = Last_Win_Card.Split('|');


            Debug.Log("CARD :" + ABWinCard[0]);
            Center_WinCardImage.sprite = Resources.Load("UnderBahar/CenterCardAnimation/" + ABWinCard[0], typeof(Sprite)) as Sprite;

        }

    }


    #endregion AUTO_JSON_HENDLING

    #region WIN_INFORMER

    public void Board_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = "" + GS.Inst._userData.TotalChips;
    }

    /// <summary>
    /// Like Board_DATA_SET, but it also writes the total win.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text ="" +GS.Inst._userData.TotalChips;
        TxtTotalWin.text = "" + TotalWin_Chips;
    }


    #endregion

    #region GAMING_SYSTEM

    /// <summary>
    /// Opens the betting phase: it stops any countdown, closes the congratulations popup, runs the
    /// timer animation, clears the boxes unless a take is pending, unlocks input and removes the
    /// last round's thrown cards.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data)
    {
        BetPlaced = false;
        Lucky12_SoundManager.Inst.PlaySFX_SPIN(3);
        STOP_ROUND_TIMER(); // THE CLEAR THE INFO TEXT TO START;
        UB_Congratulation.Inst.CLOSE_CONGRATS();//if popup is open the closed by this

        GameMainTimer = int.Parse(data["timer"].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0, GameMainTimer, false);

        if (Take == false)
        {
            CLEAR_FOR_NEW_ROUND();
            TxtPlayChips.text = "0";
            BetPlaced = false;
        }
        DISABLE_BUTTON_AFTER_10SEC(true);
        BTN_CENCEL_BET.interactable = true;
        Girl_Active.SetActive(false);
        UB_Girl_Start.Inst.Destroyee_Old_ThrowCards();
    }

    /// <summary>
    /// Stopping first keeps a second InvokeRepeating from stacking on a running one. With time 5
    /// the text reads "... in 5", then counts down once per second.
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        STOP_ROUND_TIMER(); // THE CLEAR THE INFO TEXT TO START;

        RoundStartTimer = int.Parse(data["time"].ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data["msg"].ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        InvokeRepeating("start_roundtimer", 1, 1);
    }

    /// <summary>
    /// Ticks once per second. At 0 or below it cancels itself and shows "Place your chips" in place
    /// of the countdown.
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
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }

    /// <summary>
    /// Win_Number must be set before the animation, because Stop_And_Set_CenterCard reads it two
    /// seconds later. deal_card replaces the thrown-card list by reference.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        Win_Number = data["win_card"].ToString().Trim(Casino_Config.Inst.trim_char_arry);
        ThrowCardJsonList.Clear();
        ThrowCardJsonList = data["deal_card"];
        Start_Center_Anim();

        X_Value = data["reward"].ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }

    /// <summary>
    /// After two seconds, Stop_And_Set_CenterCard swaps the animation for the winning card and
    /// starts the card throw.
    /// </summary>
    public void Start_Center_Anim()
    {
        CenterCardAnim.SetActive(true);
        Invoke("Stop_And_Set_CenterCard", 2);
    }

    void Stop_And_Set_CenterCard()
    {
        Center_WinCardImage.sprite = Resources.Load<Sprite>("UnderBahar/CenterCardAnimation/" + Win_Number);
        CenterCardAnim.SetActive(false);
        Girl_Active.SetActive(true);
        UB_Girl_Start.Inst.Card_Throw_Anim_Start();
    }

    /// <summary>
    /// Scales the object found by the name "WinValueBox" up to full size over half a second; the
    /// name lookup runs on every call.
    /// </summary>
    public void SHOW_SPINED_VALUE(string no)
    {
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 1f,
           "y", 1f,
           "z", 1,
           "time", 0.5f,
           "easetype", iTween.EaseType.easeOutExpo
           ));
        int.Parse(X_Value);
    }

    /// <summary>
    /// Reverses SHOW_SPINED_VALUE, shrinking the same named object to zero over half a second.
    /// </summary>
    public void ClOSE_SPINED_VALUE()
    {
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 0f,
          "y", 0f,
          "z", 0f,
          "time", 0.5f,
          "easetype", iTween.EaseType.easeOutExpo
          ));
    }
    #endregion

    #region AFTER_BET_BUTTON_CLICK
    /// <summary>
    /// The balance comes from the displayed text, not the user data, so a non-numeric text throws.
    /// With "100" shown and a bet amount of 50, every box doubles.
    /// </summary>
    public void CLICK_DOUBLE()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take == false)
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
    /// Clears every box, allows repeat again and refreshes the board texts.
    /// </summary>
    public void CLICK_CLEAR()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take == false)
        {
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
    /// Needs the same balance check as CLICK_DOUBLE. It replays only the boxes from the last send
    /// or restore, then clears BetPlaced, so a new BET_SEND is needed.
    /// </summary>
    public void CLICK_REPET()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take == false)
        {
            if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
            {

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
    /// Sends the cancel request and reopens betting; the boxes are not cleared here.
    /// </summary>
    public void CLICK_CENCEL_BET()
    {
        if (Take == false)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_CANCEL_BET_BUTTON());
            Play_Plus = true;
            BetPlaced = false;
            DISABLE_BUTTON_AFTER_10SEC(true);
        }
    }



    /// <summary>
    /// The ticket needs at least four characters; the loader is shown before the request goes out.
    /// </summary>
    public void TICKET_CLAIM()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length >3)
        {
            PreeLoader.Inst.Show();
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_CLAIM(InputTicket_Text.text));
        }
    }
    /// <summary>
    /// Only runs while a take is pending. It sends a claim without a ticket, clears the boxes, and
    /// returns the take button to white at normal scale.
    /// </summary>
    public void TAKE()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        if (Take == true)
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_CLAIM());
            CLEAR_FOR_NEW_ROUND();
            TakeAnimator.enabled = false;
            BTN_REPET.interactable = true;
            BTN_TAKE.transform.gameObject.GetComponent<Image>().color = Color.white;
            BTN_TAKE.transform.localScale = Vector3.one;

        }
    }

    #endregion AFTER_BET_BUTTON_CLICK

    #region BET_AFTER_EVENTS
    /// <summary>
    /// The history and the saved win number are updated only when no take is pending.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {
        Txt_DROW_TIME.text = data["next_deal_time"].ToString().Trim(Casino_Config.Inst.trim_char_arry);

        if (Take == false)
        {
            PlayerPrefs.SetString("lastWiningUB_Number", Win_Number);
            UB_History.Inst.SET_HISTO(data);
        }
    }




    /// <summary>
    /// Reads win_amount, shows it in the popup and on the board, and saves the win number for a
    /// later rejoin.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data)
    {
        if (Take == false)
        {
            Lucky12_SoundManager.Inst.PlaySFX(2);
            Take = false;
            TotalWin_Chips = double.Parse(data["win_amount"].ToString().Trim(Casino_Config.Inst.trim_char_arry));
            UB_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
            TxtTotalWin.text = "" + TotalWin_Chips;
            PlayerPrefs.SetString("lastWiningUB_Number", Win_Number);
            if (Take == true)
            {
                BTN_TAKE.interactable = true;
                TakeAnimator.enabled = true;
            }
        }
    }

    #endregion

    #region EXIT
    /// <summary>
    /// Clears the event system's bets and shows the loader before the close request is sent.
    /// </summary>
    public void CLOSE_GAME()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        UB_EvenetSystem.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_CLOSE_GAME());
    }

    #endregion

}
