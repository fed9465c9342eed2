/*
 * Runs the client side of a twelve-card betting board. Update turns mouse clicks into raycasts on
 * board colliders, and the group colliders (Even, Odd, Red, Black and the row and column arrows)
 * pass one click on to every box in the matching serialized list. The internal methods read server
 * JSON fields such as "timer", "win_card" and "reward". They set the timers, the winning card and
 * the multiplier, and they turn board input on or off through DISABLE_BUTTON_AFTER_10SEC. BET_SEND
 * gathers the stakes from the boxes into a socket packet and saves the box indices and amounts in
 * PlayerPrefs, so that JOIN_OLD_GAME and CLICK_REPET can put them back later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Lucky12_Coupen_Manager : MonoBehaviour
{
    /// <summary>
    /// Awake assigns this, so it points to the most recently woken manager, and the rest of the
    /// game reaches the board through it.
    /// </summary>
    public static Lucky12_Coupen_Manager Inst;

    #region////MY_DECLEAR.........

    /// <summary>
    /// creating variable
    /// </summary>
    public int Selected_Bet_Amount;

    /// <summary>
    /// Seconds left in the betting phase, taken from the "timer" field. JOIN_OLD_GAME compares it
    /// with 10 to decide whether the board still accepts clicks.
    /// </summary>
    internal int GameMainTimer;
    internal int GameSpinTimer;
    /// <summary>
    /// Countdown shown after AdminMessage; start_roundtimer lowers it by one each second until it
    /// reaches zero.
    /// </summary>
    internal int RoundStartTimer;

    /// <summary>
    /// Winning card text from the server, passed to the spinner. BET_SEND saves it under
    /// "lastWining12card", and a rejoin whose "win_card" is empty falls back to that saved value.
    /// </summary>
    internal string WinCard;
    /// <summary>
    /// Reward multiplier kept as text. SHOW_SPINED_VALUE runs int.Parse on it, so it must stay a
    /// whole number; "0" hides the multiplier badge instead of showing it.
    /// </summary>
    public string X_Value;

    /// <summary>
    /// SHOW_SPINED_VALUE appends these to "Cards/card" and "Cards/icon" to load the centre sprites,
    /// so they must be set before it runs.
    /// </summary>
    internal string WinCardName;
    internal string WinCardType;

    [SerializeField]
    LuckySpin12Card_Coupen Spinner_CardName;
    [SerializeField]
    LuckySpin12Card_Coupen Spinner_CardType;
    [SerializeField]
    Lucky12_Coupen_TimerHendler TimerHendler;

    /// <summary>
    /// Every bet box on the board, including the Row and Column boxes. A box's index in this list
    /// is what BET_SEND saves and JOIN_OLD_GAME reads back, so changing the inspector order changes
    /// which boxes a restored bet lands on.
    /// </summary>
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> AllBox_LIST;
    /// <summary>
    /// Pool that RANDOM_SELECTION draws from; each pick gets one left click.
    /// </summary>
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> All_NO_Box_LIST;
    /// <summary>
    /// Labels that PLAY_LEBLE_HIDE shows or hides through their scale.
    /// </summary>
    [SerializeField]
    List<GameObject> Play_leble_List;

    /// <summary>
    /// Its first child Image shows the sprite "XValues/" plus X_Value when the multiplier is not
    /// zero.
    /// </summary>
    [SerializeField]
    GameObject SpinX_Value_OBJ;

    [SerializeField]
    Lucky12_Coupen_NewSpinner Spinner_New;

    public Text TxtAdminText;
    [SerializeField]
    Toggle Toggle_AC, Toggle_P;

    [SerializeField]
    Image CenterWinCardName, CenterWinType;

    [SerializeField]
    public Text TxtGameID, TxtTotalBalance, TxtWinChips, TxtPlayChips, Txt_DROW_TIME, TXT_USERNAME,
                Txt_SPIN_DROW_TIME, TxtGameID_Box2;

    [SerializeField]
    InputField InputTicket_Text;
    [SerializeField]
    GameObject ClaimBox;

    /// <summary>
    /// Sent with the game info request in Start; Awake and JOIN_OLD_GAME both set it to true.
    /// </summary>
    public bool GameType_isBET;
    /// <summary>
    /// Master switch for board input in Update and for RANDOM_SELECTION. After Awake, only
    /// DISABLE_BUTTON_AFTER_10SEC changes it.
    /// </summary>
    public bool CLICK_ACTION;

    public Button BTN_INFO, BTN_CLEAR, BTN_REPET, BTN_DOUBLE, BTN_BET;
    //----------- last bet box--
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> Last_BETBOX_LIST;

    /// <summary>
    /// The Even, Odd, Red and Black colliders act on the members of these lists one by one, in list
    /// order.
    /// </summary>
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> RED_BETBOX_LIST;
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> BLACK_BETBOX_LIST;
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> ODD_BETBOX_LIST;
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> EVEN_BETBOX_LIST;

    /// <summary>
    /// Arrow_R0 to Arrow_R3 act on the four row lists, and Arrow_C0 to Arrow_C2 act on the three
    /// column lists.
    /// </summary>
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> ROW_0_BETBOX_LIST;
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> ROW_1_BETBOX_LIST;
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> ROW_2_BETBOX_LIST;
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> ROW_3_BETBOX_LIST;
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> COLUMN_0_BETBOX_LIST;
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> COLUMN_1_BETBOX_LIST;
    [SerializeField]
    List<KQJ_Coupen_Number_Henlder> COLUMN_2_BETBOX_LIST;
    /// <summary>
    /// Round identifier shown in both game ID labels by Board_TEXT_DATA_SET.
    /// </summary>
    public string GameID = "";

    /// <summary>
    /// Updated from the "win" field on rejoin and from "win_amount" on a win; shown as "WIN : ₹"
    /// plus this value.
    /// </summary>
    public double TotalWin_Chips;
    public double TotalPlay_Chips;

    /// <summary>
    /// Message text that START_NEW_ROUND shows before the countdown seconds; cleared when the
    /// countdown ends or stops.
    /// </summary>
    private string AdminMessage = "";

    public JSONObject Last_BetSelected_List = new JSONObject();

    [Header("---------MININUM MAXIMUM----------")]

    [SerializeField]
    Text TxtMin_IN;
    [SerializeField]
    Text TxtMin_OUT;
    [SerializeField]
    Text TxtMax_IN;
    [SerializeField]
    Text TxtMax_OUT;
    /// <summary>
    /// SET_SPIN_AT_START rotates these in steps of 30 degrees around Z.
    /// </summary>
    [SerializeField]
    GameObject Spinner_Name_Circle, Spinner_Type_Circle;

    /// <summary>
    /// Play_Plus starts true and BET_SEND sets it false after a bet goes out. BetPlaced becomes
    /// true after a bet outside print mode, or on a rejoin that carries a stake, and
    /// START_MAIN_TIMER clears it.
    /// </summary>
    public bool Play_Plus, BetPlaced;
    /// <summary>
    /// Working flag for a right click: it is set true, then cleared if any non-row, non-column box
    /// still shows a stake.
    /// </summary>
    private bool Box_Blank;
    #endregion
    /// <summary>
    /// Resets round state when the object loads. It also empties the stake text and stored amounts
    /// of the serialized last-bet boxes, so a fresh scene shows no leftover bet.
    /// </summary>
    void Awake()
    {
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

        for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
        {
            Last_BETBOX_LIST[i].Txt_MyBet.text = "";
            Last_BETBOX_LIST[i].My_Last_BetValue = "";
        }
    }
    /// <summary>
    /// Shows the bet button only in print mode (GS.Inst.Print_V) and keeps the claim box at zero
    /// scale in both cases. It then asks the server for game info and brings the auto toggle and
    /// print toggle in line with saved settings.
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
        JSONObject GameInfoPack = new JSONObject();
        GameInfoPack = SocketEventManager.Inst.LUCKY_CARD_12_THREE_GAME_INFO(GameType_isBET);
        SocketHandler.Inst.SendData(GameInfoPack);

        // On first run there is no "ac12" key yet, so the toggle's inspector value is sent to the
        // server. Later runs only restore the toggle from the saved 1 or 0.
        if (!PlayerPrefs.HasKey("ac12"))
            SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_AUTO_ON_OFF(Toggle_AC.isOn));
        else if (PlayerPrefs.GetInt("ac12").Equals(1))
            Toggle_AC.isOn = true;
        else
            Toggle_AC.isOn = false;

        // A missing "printV" key counts the same as a saved 1, so the print toggle starts on.
        if (!PlayerPrefs.HasKey("printV"))
            Toggle_P.isOn = true;
        else if (PlayerPrefs.GetInt("printV").Equals(1))
            Toggle_P.isOn = true;
        else
            Toggle_P.isOn = false;
    }
    /// <summary>
    /// Refreshes the clock label every frame. Board clicks count only while CLICK_ACTION is true
    /// and the game info panel is collapsed, which means its x scale is at or below zero.
    /// </summary>
    private void Update()
    {
        Txt_SPIN_DROW_TIME.text = System.DateTime.Now.ToString();
        if (CLICK_ACTION && Lucky12_Couopen_GameInfo_Manager.Inst.transform.localScale.x <= 0)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // A raycast with a zero direction acts as a point test: it returns the 2D collider
                // under the cursor's world position, if any.
                RaycastHit2D hitInformation = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hitInformation.collider != null)
                {
                    Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
                    // Any left click on a collider resets the win label to zero before the stake
                    // changes.
                    TxtWinChips.text = "WIN : ₹" + 0;
                    // Group collider names fan the click out to a whole list. Every other collider
                    // must carry a KQJ_Coupen_Number_Henlder, because the else branch calls it
                    // directly.
                    if (hitInformation.collider.gameObject.name.Equals("Even") ||
                        hitInformation.collider.gameObject.name.Equals("Odd") ||
                        hitInformation.collider.gameObject.name.Equals("Red") ||
                        hitInformation.collider.gameObject.name.Equals("Black"))
                    {
                        ODD_EVEN(hitInformation.collider.gameObject.name, "LMB");
                    }//EVEN_ODD
                    else if (hitInformation.collider.gameObject.name.Equals("Arrow_C0") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_C1") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_C2") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_R0") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_R1") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_R2") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_R3"))
                    {
                        ROW_COLUMN_BET(hitInformation.collider.gameObject.name, "LMB");
                    }
                    else
                        hitInformation.collider.gameObject.GetComponent<KQJ_Coupen_Number_Henlder>().ON_CLICK_LEFT_MOUSE_BUTTON();
                    // A left click changes the stakes by hand, so Repeat is turned off to keep the
                    // last bet from being stacked on top.
                    if (BTN_REPET.interactable)
                        BTN_REPET.interactable = false;
                }
            }
            // A right click goes through the same routing but passes "ORM", which the group
            // methods treat as a right click.
            if (Input.GetMouseButtonDown(1))
            {
                Box_Blank = true;
                RaycastHit2D hitInformation = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hitInformation.collider != null)
                {
                    Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
                    if (hitInformation.collider.gameObject.name.Equals("Even") ||
                        hitInformation.collider.gameObject.name.Equals("Odd") ||
                        hitInformation.collider.gameObject.name.Equals("Red") ||
                        hitInformation.collider.gameObject.name.Equals("Black"))
                    {
                        ODD_EVEN(hitInformation.collider.gameObject.name, "ORM");
                    }//EVEN_ODD
                    else if (hitInformation.collider.gameObject.name.Equals("Arrow_C0") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_C1") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_C2") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_R0") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_R1") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_R2") ||
                    hitInformation.collider.gameObject.name.Equals("Arrow_R3"))
                    {
                        ROW_COLUMN_BET(hitInformation.collider.gameObject.name, "ORM");
                    }
                    else
                        hitInformation.collider.gameObject.GetComponent<KQJ_Coupen_Number_Henlder>().ON_CLICK_RIGHT_MOUSE_BUTTON();
                    // Example: if this right click removed the only stake left, every non-row,
                    // non-column Txt_MyBet is now empty, Box_Blank stays true and Repeat is
                    // enabled again.
                    for (int i = 0; i < AllBox_LIST.Count; i++)
                    {

                        if (AllBox_LIST[i].BoxType != "Column" &&
                            AllBox_LIST[i].BoxType != "Row")
                            if (AllBox_LIST[i].Txt_MyBet.text != "")
                            { Box_Blank = false; }
                    }
                    if (Box_Blank)
                    { BTN_REPET.interactable = true; }
                    else
                    { BTN_REPET.interactable = false; }
                }
            }
        }
    }
    /// <summary>
    /// Saves the auto setting as 1 or 0 and sends it to the server. Both steps read Toggle_AC.isOn
    /// rather than the ac parameter.
    /// </summary>
    public void AC(bool ac)
    {
        if (Toggle_AC.isOn)
            PlayerPrefs.SetInt("ac12", 1);
        else
            PlayerPrefs.SetInt("ac12", 0);

        SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_AUTO_ON_OFF(Toggle_AC.isOn));
    }
    /// <summary>
    /// Applies one click to each box in the chosen group: "LMB" gives a left click and any other
    /// action string gives a right click. A group name other than the four listed does nothing.
    /// </summary>
    public void ODD_EVEN(string Even_ODD, string action)
    {
        if (Even_ODD.Equals("Even"))
        {
            for (int i = 0; i < EVEN_BETBOX_LIST.Count; i++)
            {
                if (action.Equals("LMB"))
                    EVEN_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                else
                    EVEN_BETBOX_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
            }
        }
        else if (Even_ODD.Equals("Odd"))
        {
            for (int i = 0; i < ODD_BETBOX_LIST.Count; i++)
            {
                if (action.Equals("LMB"))
                    ODD_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                else
                    ODD_BETBOX_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
            }
        }
        else if (Even_ODD.Equals("Red"))
        {
            for (int i = 0; i < RED_BETBOX_LIST.Count; i++)
            {
                if (action.Equals("LMB"))
                    RED_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                else
                    RED_BETBOX_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
            }
        }
        else if (Even_ODD.Equals("Black"))
        {
            for (int i = 0; i < BLACK_BETBOX_LIST.Count; i++)
            {
                if (action.Equals("LMB"))
                    BLACK_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                else
                    BLACK_BETBOX_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
            }
        }
    }
    /// <summary>
    /// Works like ODD_EVEN for the arrow colliders: each column arrow picks one of three lists and
    /// each row arrow picks one of four. Any other name does nothing.
    /// </summary>
    public void ROW_COLUMN_BET(string R_C, string action)
    {
        if (R_C.Equals("Arrow_C0") ||
                        R_C.Equals("Arrow_C1") ||
                        R_C.Equals("Arrow_C2"))
        {
            if (R_C == "Arrow_C0")
            {
                for (int i = 0; i < COLUMN_0_BETBOX_LIST.Count; i++)
                {
                    if (action.Equals("LMB"))
                        COLUMN_0_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                    else
                        COLUMN_0_BETBOX_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
                }
            }
            else if (R_C == "Arrow_C1")
            {
                for (int i = 0; i < COLUMN_1_BETBOX_LIST.Count; i++)
                {
                    if (action.Equals("LMB"))
                        COLUMN_1_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                    else
                        COLUMN_1_BETBOX_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
                }
            }
            else if (R_C == "Arrow_C2")
            {
                for (int i = 0; i < COLUMN_2_BETBOX_LIST.Count; i++)
                {
                    if (action.Equals("LMB"))
                        COLUMN_2_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                    else
                        COLUMN_2_BETBOX_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
                }
            }

        }//COLUMN
        else if (R_C.Equals("Arrow_R0") ||
                        R_C.Equals("Arrow_R1") ||
                        R_C.Equals("Arrow_R2") ||
                        R_C.Equals("Arrow_R3"))
        {
            if (R_C == "Arrow_R0")
            {
                for (int i = 0; i < ROW_0_BETBOX_LIST.Count; i++)
                {
                    if (action.Equals("LMB"))
                        ROW_0_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                    else
                        ROW_0_BETBOX_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
                }

            }
            else if (R_C == "Arrow_R1")
            {
                for (int i = 0; i < ROW_1_BETBOX_LIST.Count; i++)
                {
                    if (action.Equals("LMB"))
                        ROW_1_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                    else
                        ROW_1_BETBOX_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
                }

            }
            else if (R_C == "Arrow_R2")
            {
                for (int i = 0; i < ROW_2_BETBOX_LIST.Count; i++)
                {
                    if (action.Equals("LMB"))
                        ROW_2_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                    else
                        ROW_2_BETBOX_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
                }

            }
            else if (R_C == "Arrow_R3")
            {
                for (int i = 0; i < ROW_3_BETBOX_LIST.Count; i++)
                {
                    if (action.Equals("LMB"))
                        ROW_3_BETBOX_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
                    else
                        ROW_3_BETBOX_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
                }

            }
        }//ROW
    }
    /// <summary>
    /// Clears the board and the play total, then left-clicks Random_No different boxes. It redraws
    /// an index while the drawn box reports itself as selected. Random_No must not be more than the
    /// number of unselected boxes, because the do loop only exits on an unselected one. Example:
    /// with 12 boxes and Random_No 3, three distinct boxes each get one click.
    /// </summary>
    public void RANDOM_SELECTION(int Random_No)
    {
        if (CLICK_ACTION)
        {
            CLEAR_FOR_NEW_ROUND();
            TxtPlayChips.text = "0";
            for (int i = 0; i < Random_No; i++)
            {
                int randomIndex;
                do
                {
                    // Range with int arguments excludes the upper bound, so the index always falls
                    // inside the list.
                    randomIndex = UnityEngine.Random.Range(0, All_NO_Box_LIST.Count);
                } while (All_NO_Box_LIST[randomIndex].GetComponent<KQJ_Coupen_Number_Henlder>().SelectedORnot());

                All_NO_Box_LIST[randomIndex].GetComponent<KQJ_Coupen_Number_Henlder>().ON_CLICK_LEFT_MOUSE_BUTTON();
            }
        }
    }

    /// <summary>
    /// Rebuilds the board from a server snapshot: balances, history, spinner position, timers and,
    /// if there is one, the player's current bet. Each field is turned to text and trimmed with the
    /// shared character array before it is used or parsed.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();
        string State = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (PlayerPrefs.HasKey("lastWining12card") && WinCard == "")
        {
            WinCard = PlayerPrefs.GetString("lastWining12card");
        }
        // double.Parse throws if one of these fields is not numeric text, and then the rest of the
        // rejoin does not run.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        GameType_isBET = true;

        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // In print mode a stake on the server does not mark the board as bet.
        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
            BetPlaced = true;
        Lucky12_Coupen_CardHistoryManager.Inst.SET_HISTO(data);
        // The tenth entry of "last_win_cards" must hold two parts joined by '|'. Example: "5|2"
        // gives Win_RandomP "5" and Win_X "2". Without a '|', x[1] throws.
        string[] x = (data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry)).Split(new char[] { '|' });
        string Win_RandomP = x[0];
        string Win_X = x[1];
        X_Value = Win_X;
        Spinner_New.SET_SPIN_RESULT(Win_RandomP, Win_X);
        Spinner_New.StartUp_Spinner_Set(Win_RandomP, Win_X);
        Board_TEXT_DATA_SET();
        // Only these two states change timers or input; any other state leaves the board as
        // SET_HISTO and the spinner setup left it.
        switch (State)
        {
            case "game_timer_start":
                GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                // Example: a timer of 25 keeps the board open, a timer of 8 locks it, and a timer
                // of 1 or less changes nothing here.
                if (GameMainTimer > 1)
                {
                    TxtPlayChips.text = "0";
                    TxtAdminText.text = "Place your chips";
                    if (GameMainTimer <= 10)
                    {
                        DISABLE_BUTTON_AFTER_10SEC(false);
                    }
                    else
                    {
                        DISABLE_BUTTON_AFTER_10SEC(true);
                    }
                    // Passes true as the last argument, where START_MAIN_TIMER passes false.
                    TimerHendler.StartTimerAnim(GameMainTimer, 20 * 14.70f, true);
                    BTN_REPET.interactable = false;
                }
                break;
            case "start_spin":
                DISABLE_BUTTON_AFTER_10SEC(false);
                GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                // The spinner only restarts here when the spin timer has already run out.
                if (GameSpinTimer <= 0)
                {
                    Spinner_New.Static_Spin_Box_OFF();
                    Spinner_New.AutomaticStartSpinner(WinCard);
                }
                break;
            default:
                break;
        }
        // Restores the player's stake only when the server reports one, print mode is off and
        // saved indices exist. Saved indices map back into AllBox_LIST, and amounts pair with them
        // by position.
        if (TotalPlay_Chips > 0 && !GS.Inst.Print_V && PlayerPrefs.HasKey("lastChips12card_data"))
        {
            JSONObject index_arr = new JSONObject(PlayerPrefs.GetString("lastChips12card_data"));
            JSONObject chips_arr = new JSONObject(PlayerPrefs.GetString("lastBet12card_data"));
            Last_BETBOX_LIST.Clear();
            for (int i = 0; i < index_arr.Count; i++)
            {
                Last_BETBOX_LIST.Add(AllBox_LIST[int.Parse(index_arr[i].ToString())]);

                Last_BETBOX_LIST[i].My_Last_BetValue = (chips_arr[i].ToString()).Trim(Casino_Config.Inst.trim_char_arry);

            }
            TxtPlayChips.text = "0";
            for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
            {
                Last_BETBOX_LIST[i].REPET_LAST_BET();
            }
            // The board is locked first, because DISABLE_BUTTON_AFTER_10SEC(false) also turns
            // Repeat off. Repeat is switched back on only after that call.
            DISABLE_BUTTON_AFTER_10SEC(false);
            BTN_REPET.interactable = true;
        }
    }
    /// <summary>
    /// Saves the print setting and mirrors it into GS.Inst.Print_V, which Start, BET_SEND and
    /// JOIN_OLD_GAME read.
    /// </summary>
    public void Print_ON_OFF(Toggle p)
    {
        if (p.isOn)
        {
            PlayerPrefs.SetInt("printV", 1);
            GS.Inst.Print_V = true;
        }
        else
        {
            PlayerPrefs.SetInt("printV", 0);
            GS.Inst.Print_V = false;
        }
    }
    /// <summary>
    /// Copies the game ID, wallet, win total and user name from fields and GS into the labels; it
    /// does not read any server data itself.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = GameID;
        TxtGameID_Box2.text = GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips + "";
        TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
        TXT_USERNAME.text = GS.Inst._userData.Name;
    }
    /// <summary>
    /// Starts a betting phase. It stops any pre-round countdown, closes the congratulations panel,
    /// starts the timer animation from 0 with the new "timer", clears every stake and opens the
    /// board to clicks.
    /// </summary>
    internal void START_MAIN_TIMER(JSONObject data)
    {
        BetPlaced = false;
        Lucky12_SoundManager_Coupen.Inst.PlaySFX_SPIN(3);
        STOP_ROUND_TIMER();
        Luky12_Coupen_Congratulation.Inst.CLOSE_CONGRATS();

        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TimerHendler.StartTimerAnim(0, GameMainTimer, false);
        CLEAR_FOR_NEW_ROUND();
        TxtPlayChips.text = "0";
        DISABLE_BUTTON_AFTER_10SEC(true);
        Lucky12_Coupen_X_Anim.Inst.LightAnim.SetActive(false);
    }
    /// <summary>
    /// Cancels any running countdown before InvokeRepeating, so only one repeat ticks at a time.
    /// Example: time 5 and msg "Next" show "Next in 5", then 4, 3 and so on, once a second.
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = "" + AdminMessage + " in " + RoundStartTimer;
        InvokeRepeating("start_roundtimer", 1.0f, 1.0f);
    }
    /// <summary>
    /// At zero it stops repeating and leaves "Place your chips" as the final text.
    /// </summary>
    private void start_roundtimer()
    {
        RoundStartTimer--;
        TxtAdminText.text = "" + AdminMessage + " in " + RoundStartTimer;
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
    /// Clears the countdown text and state without showing the "Place your chips" prompt.
    /// </summary>
    private void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }
    /// <summary>
    /// Hides the previous result box before the new spin starts, then stores the winning card and
    /// the multiplier that SHOW_SPINED_VALUE will use afterwards.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        Spinner_New.Static_Spin_Box_OFF();
        ClOSE_SPINED_VALUE();
        Lucky12_SoundManager_Coupen.Inst.PlaySFX_SPIN(1);
        GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        X_Value = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Spinner_New.AutomaticStartSpinner(WinCard);

    }
    /// <summary>
    /// Loads the centre sprites from Resources and scales "WinValueBox" up over half a second.
    /// GameObject.Find only returns active objects, so that box must be active in the scene.
    /// </summary>
    public void SHOW_SPINED_VALUE()
    {
        CenterWinCardName.sprite = Resources.Load<Sprite>("Cards/card" + WinCardName);
        CenterWinType.sprite = Resources.Load<Sprite>("Cards/icon" + WinCardType);

        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 1.000f, "y", 1.000f, "z", 1,
                "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));

        // Example: X_Value "3" loads "XValues/3" and opens the badge; "0" closes it.
        if (int.Parse(X_Value) != 0)
        {
            SpinX_Value_OBJ.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("XValues/" + X_Value);
            GS.Inst.iTween_Open(SpinX_Value_OBJ);
        }
        else
            GS.Inst.iTween_Close(SpinX_Value_OBJ, 0.1f);

    }
    /// <summary>
    /// Scales "WinValueBox" down to zero over half a second instead of deactivating it, so later
    /// calls to GameObject.Find still locate it.
    /// </summary>
    public void ClOSE_SPINED_VALUE()
    {
        iTween.ScaleTo(GameObject.Find("WinValueBox").gameObject, iTween.Hash("x", 0f, "y", 0f, "z", 0f,
             "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
    }
    /// <summary>
    /// Shows the next draw time and passes the same data on to the history manager.
    /// </summary>
    internal void WINNING_SCREEN(JSONObject data)
    {
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Lucky12_Coupen_CardHistoryManager.Inst.SET_HISTO(data);
    }
    /// <summary>
    /// Plays the win sound, stores "win_amount" and shows it both in the congratulations panel and
    /// on the win label.
    /// </summary>
    internal void CONGO_WINNING(JSONObject data)
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX_SPIN(2);
        TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Luky12_Coupen_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
        TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
    }

    /// <summary>
    /// Asks every box to double its stake, then doubles the play total. Both a and b parse the same
    /// text, so "40" becomes 80. The label must hold integer text or int.Parse throws.
    /// </summary>
    public void CLICK_DOUBLE()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);

        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_DOUBLE();
        }

        int a = int.Parse(TxtPlayChips.text);
        int b = int.Parse(TxtPlayChips.text);

        int c = a + b;

        TxtPlayChips.text = "" + c;
    }
    /// <summary>
    /// Clears every stake and the total, then turns Repeat on so the last sent bet can be replayed.
    /// </summary>
    public void CLICK_CLEAR()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        TxtPlayChips.text = "0";
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
        BTN_REPET.interactable = true;
    }
    /// <summary>
    /// Same box clearing as CLICK_CLEAR, but without the sound, total reset or Repeat change, for
    /// use when a round starts.
    /// </summary>
    private void CLEAR_FOR_NEW_ROUND()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }
    /// <summary>
    /// Resets the total to "0", then lets each last-bet box replay its saved My_Last_BetValue.
    /// Repeat is turned off so the replay happens once until something turns it on again.
    /// </summary>
    public void CLICK_REPET()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        TxtPlayChips.text = "0";
        for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
        {
            Last_BETBOX_LIST[i].REPET_LAST_BET();
        }
        BTN_REPET.interactable = false;
    }
    /// <summary>
    /// Gathers every non-row, non-column box that shows a stake. It builds card_details keyed by
    /// BoxType with integer amounts, and it rebuilds Last_BETBOX_LIST and the saved indices in the
    /// same pass. Example: boxes 3 and 7 holding "10" and "20" give index_arry [3,7] and chips_arry
    /// ["10","20"].
    /// </summary>
    public void BET_SEND()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        JSONObject send_data = new JSONObject();
        JSONObject data_obj = new JSONObject();
        JSONObject bet_obj = new JSONObject();
        JSONObject chips_arry = new JSONObject();
        JSONObject index_arry = new JSONObject();
        Last_BETBOX_LIST.Clear();
        index_arry.Clear();
        chips_arry.Clear();
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {

            if ((AllBox_LIST[i].Txt_MyBet.text != "")
                 && (AllBox_LIST[i].BoxType != "Row" && AllBox_LIST[i].BoxType != "Column"))
            {

                // int.Parse requires the stake label to hold integer text.
                bet_obj.AddField(AllBox_LIST[i].BoxType, int.Parse(AllBox_LIST[i].Txt_MyBet.text));
                AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                Last_BETBOX_LIST.Add(AllBox_LIST[i]);
                index_arry.Add(i);
                chips_arry.Add(AllBox_LIST[i].Txt_MyBet.text);
            }

        }
        // An empty bet_obj is written as "null" here, so nothing is sent or saved when no box
        // holds a stake.
        if (bet_obj.ToString() != "null")
        {
            send_data.AddField("en", "LUCKY_CARD_12_THREE_PLACE_BET");
            send_data.AddField("_id", GS.Inst._userData.Id);

            data_obj.AddField("card_details", bet_obj);
            send_data.AddField("data", data_obj);
            send_data.AddField("AC", CHECK_AC());
            SocketHandler.Inst.SendData(send_data);

            // These keys are read back by JOIN_OLD_GAME to restore the bet after a rejoin.
            PlayerPrefs.SetString("lastChips12card_data", index_arry.ToString());
            PlayerPrefs.SetString("lastBet12card_data", chips_arry.ToString());
            PlayerPrefs.SetString("lastWining12card", WinCard);
            // Print mode clears the board so a new bet can be entered. Otherwise the board locks
            // with the bet kept on show, and Repeat is turned on only after the lock.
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

    private void Clear_Old_Bet_List()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    /// <summary>
    /// Returns the auto toggle state for the bet packet; it also plays the click sound, so a sent
    /// bet plays two clicks.
    /// </summary>
    private bool CHECK_AC()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        bool _ac = false;
        if (Toggle_AC.isOn)
            _ac = true;
        else
            _ac = false;
        return _ac;
    }
    /// <summary>
    /// True opens board input and the Clear, Repeat, Double and Bet buttons, and false locks all of
    /// them. Callers that want Repeat on afterwards must set it after this call.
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
    /// Clears the event betting system, shows the loader and tells the server the game is closing.
    /// </summary>
    public void CLOSE_GAME()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        Lucky12_Coupen_EventSetup.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        JSONObject send_data = new JSONObject();
        send_data = SocketEventManager.Inst.LUCKY_CARD_12_CLOSE_GAME();
        SocketHandler.Inst.SendData(send_data);
    }

    /// <summary>
    /// Only ticket text longer than three characters is sent. For example, "ABC" is ignored and
    /// "ABCD" shows the loader and sends a claim.
    /// </summary>
    public void TICKET_CLAIM()
    {
        Lucky12_SoundManager_Coupen.Inst.PlaySFX(0);
        if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
        {
            PreeLoader.Inst.Show();
            JSONObject send_data = new JSONObject();
            send_data = SocketEventManager.Inst.LUCKY_CARD_12_THREE_CLAIM(InputTicket_Text.text);
            SocketHandler.Inst.SendData(send_data);
        }
    }

    /// <summary>
    /// Writes the four limit values into their labels with "IN :" or "OUT :" in front.
    /// </summary>
    public void SET_MIN_MAX(string min_IN, string min_OUT, string max_IN, string max_OUT)
    {
        TxtMin_IN.text = "IN :" + min_IN;
        TxtMin_OUT.text = "OUT :" + min_OUT;
        TxtMax_IN.text = "IN :" + max_IN;
        TxtMax_OUT.text = "OUT :" + max_OUT;
    }
    /// <summary>
    /// Sets both spinner circles to a starting angle. Example: "K" turns the name circle to -30
    /// degrees and "L" turns the type circle to +60. A letter not listed leaves that circle as it
    /// was.
    /// </summary>
    public void SET_SPIN_AT_START(string cType, string cName)
    {
        switch (cName)
        {
            case "K":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, -30);
                break;
            case "Q":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 00);
                break;
            case "J":
                Spinner_Name_Circle.transform.rotation = Quaternion.Euler(0, 0, 30);
                break;
        }

        switch (cType)
        {
            case "C":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case "F":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, +30);
                break;
            case "B":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, -30);
                break;
            case "L":
                Spinner_Type_Circle.transform.rotation = Quaternion.Euler(0, 0, +60);
                break;
        }
    }
    /// <summary>
    /// True hides every label by scaling it to zero, and false restores it to full scale.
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

    /// <summary>
    /// Hands the full-screen toggle to GS.Inst.
    /// </summary>
    public void BTN_MINIMIZED()
    {
        GS.Inst.FullScreen();
    }
}
