/*
 * Runs the client side of a three-ring number game: mouse clicks put chips on numbered boxes, and
 * the chips for the current round are kept as "number-amount" strings in one list per group until
 * BET_SEND sends them all as one bet message. The methods that take a JSONObject apply round data
 * to the board. These are JOIN_OLD_GAME, START_MAIN_TIMER, START_NEW_ROUND, START_SPIN,
 * WINNING_SCREEN and CONGO_WINNING, and they move the board between a countdown, open betting, the
 * spin and the result display. WinCard, a "d-d-d" string, is shared by the ring, highlight and
 * result methods, so it has to be set before any of them run. PlayerPrefs keeps the last sent bet
 * and the selected hundreds group so SET_OLD_BET can repaint them after a rejoin, while the
 * LAST_BET lists keep an in-memory copy for BTN_REBET.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One board per scene, reached through the static Inst. The bet lists here are what gets sent; the
/// box texts are only repainted from them, and box clicks and RESET_DATA change them directly.
/// </summary>
public class DoubleChanceHendler : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake. If two instances exist, the one that wakes last is the one other scripts
	/// reach.
	/// </summary>
	public static DoubleChanceHendler Inst;
    /// <summary>
    /// Threshold for doubling, repeating and rebetting: those actions need the balance text to be
    /// above zero and at least this amount. Nothing in this class assigns it.
    /// </summary>
    public int Selected_Bet_Amount;
	/// <summary>
	/// Seconds left for betting, parsed from the "timer" field when a round opens or a game is
	/// rejoined.
	/// </summary>
	internal int GameMainTimer;
	internal int GameSpinTimer;
	/// <summary>
	/// Seconds left in the pre-round countdown; start_roundtimer lowers it by one each second.
	/// </summary>
	internal int RoundStartTimer;
    public double MyTotal_Balance;
	/// <summary>
	/// Overwritten in Start by the Text on the object named TxtSpinValue, so any value set in the
	/// inspector is replaced.
	/// </summary>
	public Text TxtSpined_Value;

	public GameObject X_Center;
	public Text Txt_UserName;
	/// <summary>
	/// One result box per win-card digit. WINNING_SCREEN writes value[i] into each child text, so
	/// more than three entries would index past the split win card and throw.
	/// </summary>
	public List<GameObject> Blue_Win_List;
	public Animator TakeAnimator;
	public Text TxtAdminText;

	public Sprite WinnerBox_IMG;
	public GameObject XANIM;
	public GameObject CoinAnim;
	public GameObject BALLANIM;
	public GameObject Diamond_Anim;

	/// <summary>
	/// Entries 0, 1 and 2 receive the first, second and third win digit in START_SPIN.
	/// </summary>
	public List<SpinDoubleChanse> All_Spinner;


	[SerializeField]
	private Triple_Timer_Henlder TimerHendler;



	/// <summary>
	/// Every clickable box. Update scans it, skipping "Arrow" and "SNOTOP" types, to tell whether
	/// any bet text is left, and CHECK_AND_SET_ALREDY_CLICKET_BOX repaints its "SNO" boxes.
	/// </summary>
	[SerializeField]
	private List<NumberBox_Hendler> AllBox_LIST;
	/// <summary>
	/// Boxes asked to REPET_LAST_BET by CLICK_REPET.
	/// </summary>
	[SerializeField]
	private List<NumberBox_Hendler> Last_BETBOX_LIST;
	/// <summary>
	/// Ten buttons indexed by hundreds digit. SET_WIN_BOX_STAR marks index 4 for a win of 472, and
	/// START_MAIN_TIMER clicks index 0 at the start of each round.
	/// </summary>
	[SerializeField]
	private List<NumberBox_Hendler> TOP_BLUE_BUTTON_LIST;

	


	public string GameID = "";
	/// <summary>
	/// Kept as text. It is set from game_config on a rejoin and from the reward field when a spin
	/// starts.
	/// </summary>
	public string REWARD_X = "0";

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

	/// <summary>
	/// Sent with the game-info request in Start; JOIN_OLD_GAME then sets it to false.
	/// </summary>
	public bool GameType_isBET;
	/// <summary>
	/// Gate for chip placement in Update. When it is false, left clicks go to ONCLICK_BLUE_LINE
	/// instead. DISABLE_BUTTON_AFTER_10SEC sets it together with the action buttons.
	/// </summary>
	public bool CLICK_ACTION;

	[SerializeField]
	public Toggle Toggle_AC;
	[SerializeField]
	public Toggle Toggle_Print;


	 /// <summary>
	 /// Prefix shown before the seconds by start_roundtimer; it is cleared when the countdown ends
	 /// or is stopped.
	 /// </summary>
	 string AdminMessage = "";

	[SerializeField]
	private InputField InputTicket_Text;
	[SerializeField]
	private GameObject ClaimBox;

	/// <summary>
	/// Shown as "WIN : ₹" plus the number. CLICK_CLEAR, BET_SEND and BTN_REBET reset it to zero.
	/// </summary>
	public double TotalWin_Chips;
	/// <summary>
	/// On a rejoin this is the server's bet total plus the win, e.g. 50 bet and 20 won gives 70.
	/// </summary>
	public double TotalPlay_Chips;


	/// <summary>
	/// Three digits joined by dashes, e.g. "4-7-2". The ring, highlight and result methods split
	/// and parse it, so any other shape throws in int.Parse or Substring.
	/// </summary>
	internal string WinCard;
	

	[SerializeField]
	private GameObject Spinner_Circle1;
	[SerializeField]
	private GameObject Spinner_Circle2;
	[SerializeField]
	private GameObject Spinner_Circle3;



	public Button BTN_INFO_BTN, BTN_CLEAR_BTN, BTN_REPET_BTN, BTN_DOUBLE_BTN, BTN_BET_BTN, BTN_TAKE, BTN_INFO_BTN_2;

	//OLD BET
	public string selected_Tripple_TopNo;

	/// <summary>
	/// Current-round bets as "number-amount" strings, e.g. "7-10" or "472-20". There is one list
	/// for single digits, one for two-digit numbers and one for each hundreds group. SET_OLD_BET
	/// and BTN_REBET fill them here, and CLEAR_SELECTED_BET_FROM_ALL_LIST empties them.
	/// </summary>
	public List<string> Single0To9;
	public List<string> Double00To99;
	public List<string> Tripple000;
	public List<string> Tripple100;
	public List<string> Tripple200;
	public List<string> Tripple300;
	public List<string> Tripple400;
	public List<string> Tripple500;
	public List<string> Tripple600;
	public List<string> Tripple700;
	public List<string> Tripple800;
	public List<string> Tripple900;

	//REPET BET
	public List<string> LAST_BET_Single0To9;
	/// <summary>
	/// Copy of the last sent bet, written by BET_SEND and read by BTN_REBET. Only CLEAR_LAST_BET
	/// empties these lists, so they survive new rounds and board clears.
	/// </summary>
	public List<string> LAST_BET_Double00To99;

	public List<string> LAST_BET_Tripple000;
	public List<string> LAST_BET_Tripple100;
	public List<string> LAST_BET_Tripple200;
	public List<string> LAST_BET_Tripple300;
	public List<string> LAST_BET_Tripple400;
	public List<string> LAST_BET_Tripple500;
	public List<string> LAST_BET_Tripple600;
	public List<string> LAST_BET_Tripple700;
	public List<string> LAST_BET_Tripple800;
	public List<string> LAST_BET_Tripple900;


	private int spinTime;
	/// <summary>
	/// Hold timer shared by both mouse buttons. It is set to the press time and grows by the frame
	/// time while a button is held.
	/// </summary>
	private float timer;
	Coroutine _coroutine;


	/// <summary>
	/// ANIM STOP..
	/// </summary>

	public float holdTime = 0.4f;
	/// <summary>
	/// True while the left button is up. Update sets it to false on a press so the press branch
	/// runs once, and the hold branch runs only while it stays false.
	/// </summary>
	private bool held = true;
	/// <summary>
	/// Same role as held, for the right mouse button.
	/// </summary>
	private bool held1 = true;
	public bool Play_Plus;
	/// <summary>
	/// While true, clicks reach only ONCLICK_BLUE_LINE, and CLICK_CLEAR, BET_SEND, BTN_DOUBLE and
	/// the board reset in START_MAIN_TIMER are skipped. TAKE acts only when it is true.
	/// </summary>
	public bool Take;
	/// <summary>
	/// Set after a bet is sent outside print mode, or on a rejoin when chips are already on the
	/// table; START_MAIN_TIMER clears it.
	/// </summary>
	public bool BetPlaced;

	private float startTime;
	private float timerHold;
	/// <summary>
	/// Recomputed on each right click. It stays true only if no counted box shows bet text, and in
	/// that case the repeat button is turned back on.
	/// </summary>
	private bool Box_Blank;



	#region BASIC_IMPELEMENT


	/// <summary>
	/// Unity runs every Awake before any Start, so other scripts can use Inst from their own Start.
	/// Clearing the selected group here means CHECK_AND_SET_ALREDY_CLICKET_BOX matches no group
	/// until one is chosen.
	/// </summary>
	void Awake()
	{
		Inst = this;
		selected_Tripple_TopNo = "";


	}


	/// <summary>
	/// Resets the round state, wires the buttons by object name, shows either the bet button or the
	/// second info button depending on print mode, then asks the server for the game state and
	/// sends the auto toggle state.
	/// </summary>
	void Start()
	{

		MyTotal_Balance = 200;
		GameType_isBET = true;
		CLICK_ACTION = false;
		Play_Plus = true;
		BetPlaced = false;

		RoundStartTimer = 0;
		GameMainTimer = 0;
		GameSpinTimer = 0;
		WinCard = "";
		GameID = "";
		Take = false;


		// Needs GS.Inst and its user data to be ready before this board starts.
		Txt_UserName.text = GS.Inst._userData.Name;
		TxtSpined_Value = GameObject.Find("TxtSpinValue").GetComponent<Text>();


		// Listeners are attached to objects found by name. A renamed or missing object makes
		// GameObject.Find return null, and the rest of Start does not run.
		GameObject.Find("BTN_Double").GetComponent<Button>().onClick.AddListener(BTN_DOUBLE);
        GameObject.Find("BTN_Bet").GetComponent<Button>().onClick.AddListener(BTN_BET);
        GameObject.Find("BTN_REBet").GetComponent<Button>().onClick.AddListener(BTN_REBET);
        GameObject.Find("BTN_CLEAR").GetComponent<Button>().onClick.AddListener(BTN_CLEAR);
        GameObject.Find("BTN_Close").GetComponent<Button>().onClick.AddListener(BTN_CLOSE);
		GameObject.Find("BtnLobby").GetComponent<Button>().onClick.AddListener(BTN_CLOSE);
		GameObject.Find("BtnClose_Triplechanse_BTN").GetComponent<Button>().onClick.AddListener(BTN_CLOSE);

		CLICK_ACTION = true;

		// Print mode shows the bet button and hides the second info button; otherwise it is the
		// reverse. The claim box is hidden in both cases. Hiding is done by zero scale, so the
		// objects stay active.
		if (GS.Inst.Print_V)
		{
			BTN_BET_BTN.gameObject.transform.localScale = Vector3.one;
			BTN_INFO_BTN_2.gameObject.transform.localScale = Vector3.zero;
			ClaimBox.transform.localScale = Vector3.zero;
		}
		else
		{
			BTN_BET_BTN.gameObject.transform.localScale = Vector3.zero;
			BTN_INFO_BTN_2.gameObject.transform.localScale = Vector3.one;
			ClaimBox.transform.localScale = Vector3.zero;
		}



		// Requests the round state, passing GameType_isBET, which is still true at this point.
		SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_GAME_INFO(GameType_isBET));

		// Sends the toggle's current auto state once at startup.
		AC(Toggle_AC.isOn);

	}
    /// <summary>
    /// Routes mouse input to the box under the cursor. A left click adds a chip and a right click
    /// calls the box's right-click handler. Holding either button repeats the action after
    /// holdTime, and with betting locked a left click goes to ONCLICK_BLUE_LINE.
    /// </summary>
    void Update()
	{
		// Releasing a button re-arms its press branch for the next click.
		if (Input.GetMouseButtonUp(0))
		{
			held = true;
			
		}
		if (Input.GetMouseButtonUp(1))
		{
			held1 = true;
		
		}
		// Chip input runs only when clicks are enabled, no take is pending and the info panel is
		// scaled to zero on x.
		if (CLICK_ACTION == true && Take == false && Tripple_GameInfoManager.Inst.transform.localScale.x <= 0)
		{
			
			// A fresh left press records the time, calls ON_CLICK_LEFT_MOUSE_BUTTON on the box
			// under the cursor and turns the repeat button off.
			if (Input.GetMouseButtonDown(0) && held == true)
			{
				startTime = Time.time;
				timer = startTime;
				held = false;
				// A zero-direction 2D raycast returns the collider at the cursor's world point.
				// The hit object is expected to carry NumberBox_Hendler.
				RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

				if (hit.collider != null)
				{
					/* PLAY SOUND */
					Tripple_Soundmanagere.Inst.PlaySFX(0);
					// Any box click clears the previous win text.
					TxtWinChips.text = "WIN : ₹0";
					hit.collider.gameObject.GetComponent<NumberBox_Hendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
					if (BTN_REPET_BTN.interactable == true)
					{
						BTN_REPET_BTN.interactable = false;
					}
				}
			}
			// A fresh right press calls the box's right-click handler, then rechecks whether the
			// board is now empty.
			if (Input.GetMouseButtonDown(1) && held1 == true)
			{
				startTime = Time.time;
				timer = startTime;
				held1 = false;
				Box_Blank = true;

				RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

				if (hit.collider != null)
				{
					/* PLAY SOUND */
					Tripple_Soundmanagere.Inst.PlaySFX(0);
					hit.collider.gameObject.GetComponent<NumberBox_Hendler>().ON_CLICK_RIGHT_MOUSE_BUTTON();
					// Scans every box except the "Arrow" and "SNOTOP" types. Any non-empty bet
					// text means the board still holds chips, and then the repeat button stays
					// off.
					for (int i = 0; i < AllBox_LIST.Count; i++)
					{
						if (AllBox_LIST[i].BoxType != "Arrow" && AllBox_LIST[i].BoxType != "SNOTOP")
						{
							if (AllBox_LIST[i].Txt_MyBet.text != "")
							{
								Box_Blank = false;
							}
						}
					}

					if (Box_Blank == true)
					{
						BTN_REPET_BTN.interactable = true;
					}
					else
					{
						BTN_REPET_BTN.interactable = false;
					}
				}
			}
			// Auto-repeat for the left button. With holdTime 0.4, once 0.4 s has passed since the
			// press, a chip is added on every frame the button stays down, which is about 60 per
			// second at 60 fps.
			if (Input.GetKey(KeyCode.Mouse0) && !held)
			{
				timer += Time.deltaTime;

				if (timer > startTime + holdTime)
				{
					RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

					if (hit.collider != null)
					{
						/* PLAY SOUND */
						Tripple_Soundmanagere.Inst.PlaySFX(0);
						hit.collider.gameObject.GetComponent<NumberBox_Hendler>().ON_CLICK_LEFT_MOUSE_BUTTON();
						if (BTN_REPET_BTN.interactable == true)
						{
							BTN_REPET_BTN.interactable = false;
						}
					}
				}

			}
			// Auto-repeat for the right button. It works the same way and runs the same
			// empty-board check after each repeated right click.
			if (Input.GetKey(KeyCode.Mouse1) && !held1)
			{
				timer += Time.deltaTime;

				if (timer > startTime + holdTime)
				{
					Box_Blank = true;
					RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

					if (hit.collider != null)
					{
						/* PLAY SOUND */
						Tripple_Soundmanagere.Inst.PlaySFX(0);
						hit.collider.gameObject.GetComponent<NumberBox_Hendler>().ON_CLICK_RIGHT_MOUSE_BUTTON();
						for (int i = 0; i < AllBox_LIST.Count; i++)
						{
							if (AllBox_LIST[i].BoxType != "Arrow" && AllBox_LIST[i].BoxType != "SNOTOP")
							{
								if (AllBox_LIST[i].Txt_MyBet.text != "")
								{
									Box_Blank = false;
								}
							}
						}

						if (Box_Blank == true)
						{
							BTN_REPET_BTN.interactable = true;
						}
						else
						{
							BTN_REPET_BTN.interactable = false;
						}
					}
				}
			}

		}
		else
		{
			// With chip input locked, a left click still reaches ONCLICK_BLUE_LINE on the hit box,
			// but only while the info panel is hidden; there is no hold repeat here.
			if (Tripple_GameInfoManager.Inst.transform.localScale.x <= 0)
			{
				if (Input.GetMouseButtonDown(0))
				{
					RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

					if (hit.collider != null)
					{
						/* PLAY SOUND */
						Tripple_Soundmanagere.Inst.PlaySFX(0);
						hit.collider.gameObject.GetComponent<NumberBox_Hendler>().ONCLICK_BLUE_LINE();


						
					}
				}
			}
		}
		
	}


	/// <summary>
	/// Copies the game id, the wallet from GS user data and the win total into their texts; call it
	/// after changing any of them.
	/// </summary>
	public void Board_TEXT_DATA_SET()
	{
		TxtGameID.text = GameID;
		TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
		TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
	}

	//JOIN_OLD_GAME
	public void JOIN_OLD_GAME(JSONObject data)
	{
		// Rebuilds the board from a full round snapshot: wallet, stake and win totals, draw time,
		// reward, ring positions, highlights and history. It then applies the phase named by
		// game_state. Each field is read as text and trimmed with the configured characters before
		// parsing, and non-numeric text makes double.Parse throw.
		PreeLoader.Inst.Stop_Loader();
		Take = false;
		string GameState = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);

		GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
		GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
		TotalPlay_Chips = double.Parse(data.GetField("user_total_bet").ToString().Trim(Casino_Config.Inst.trim_char_arry));
		TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
		
		// The played figure shown on a rejoin is bet plus win.
		TotalPlay_Chips = TotalPlay_Chips + TotalWin_Chips;
		GameType_isBET = false;
		Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
		REWARD_X = data.GetField("game_config").GetField("REWARD_X").ToString().Trim(Casino_Config.Inst.trim_char_arry);
		
		// Outside print mode, a positive stake sets BetPlaced, which locks the board further down.
		// In print mode only the played text is updated.
		if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
		{
			BetPlaced = true;
			TxtPlayChips.text = TotalPlay_Chips.ToString();
        }
		else if (TotalPlay_Chips > 0)
		{
			TxtPlayChips.text = TotalPlay_Chips.ToString();
        }
		Board_TEXT_DATA_SET();
		if (!Take)
		{
            // Restores the last result from win_card: the rings are set without animation, the
            // result text is shown and the winning boxes are highlighted, then the history strip
            // is filled from last_win_cards.
            WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
		
			
			SET_SPIN_AT_START();
			SHOW_SPINED_VALUE();
			SET_WIN_BOX_STAR();

			/// SET HISTORY LIST.
			Tripple_WinHistoryManager.Inst.Playing_History_SET(data.GetField("last_win_cards"));
		}
		else if (PlayerPrefs.HasKey("LastHistTRP_Data"))
		{
			if (PlayerPrefs.HasKey("lastWiningTRP"))
			{
				WinCard = PlayerPrefs.GetString("lastWiningTRP");
            }

			JSONObject js = new JSONObject(PlayerPrefs.GetString("LastHistTRP_Data"));

            if (js != null)
			{
				
                SET_SPIN_AT_START();
                SHOW_SPINED_VALUE();
                SET_WIN_BOX_STAR();

                /// SET HISTORY LIST.
                Tripple_WinHistoryManager.Inst.Playing_History_SET(js);
            }
            else
			{
				WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);


                SET_SPIN_AT_START();
                SHOW_SPINED_VALUE();
                SET_WIN_BOX_STAR();

                /// SET HISTORY LIST.
                Tripple_WinHistoryManager.Inst.Playing_History_SET(data.GetField("last_win_cards"));
            }
		}
		else
		{
			WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);


            SET_SPIN_AT_START();
            SHOW_SPINED_VALUE();
            SET_WIN_BOX_STAR();

            /// SET HISTORY LIST.
            Tripple_WinHistoryManager.Inst.Playing_History_SET(data.GetField("last_win_cards"));
        }


		

		// game_state picks the phase. Any other state leaves the timers and buttons as they were
		// set above.
		switch (GameState)
		{
			case "game_timer_start":

				{
					GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

					// Betting opens only with more than 1 second left. Above 10 seconds chip input
					// is enabled; otherwise the board starts locked. For example, timer 25 enables
					// input, timer 8 locks it, and timer 1 skips the whole block.
					if (GameMainTimer > 1)
					{
						
						TxtPlayChips.text = "0";
						TxtAdminText.text = "Place your chips";



						if (GameMainTimer > 10)
						{
							DISABLE_BUTTON_AFTER_10SEC(true);
						}
						else
						{
							DISABLE_BUTTON_AFTER_10SEC(false);


						}

						TimerHendler.StartTimerAnim(GameMainTimer, 120f, true);

						BTN_REPET_BTN.interactable = false;
					}
				}
				break;

			// A spin timer below 1 starts the spin at once with this same data; otherwise only the
			// center marker is hidden.
			case "start_spin":
				{
					DISABLE_BUTTON_AFTER_10SEC(false);
					GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

					if (GameSpinTimer < 1)
					{
						START_SPIN(data);
					}
					else
					{
						X_Center.transform.localScale = Vector3.zero;
					}

				}
				break;

		}

		if (Take == true)
		{
			TakeAnimator.enabled = true;
			BTN_TAKE.interactable = true;
			SET_OLD_BET();

			BTN_REPET_BTN.interactable = false;
		}
		else
		{
			TakeAnimator.enabled = false;

			// Outside print mode, a positive stake repaints the saved bet from PlayerPrefs through
			// SET_OLD_BET before the buttons are set.
			if (TotalPlay_Chips > 0 && !GS.Inst.Print_V)
			{
				SET_OLD_BET();
				DISABLE_BUTTON_AFTER_10SEC(false);
                BTN_BET_BTN.interactable = true;
                BTN_REPET_BTN.interactable = true;
            }

        }

		// BetPlaced was set above under the same stake condition. This call runs last, so the
		// locked state it sets is the one left in place.
		if (BetPlaced == true && !GS.Inst.Print_V)
		{
			DISABLE_BUTTON_AFTER_10SEC(false);
        }


	}

	/// <summary>
	/// NEW BET IMPLEMENTATION
	/// </summary>
	///
	public void SET_OLD_BET()
	{

		// Restores the group that was last shown on the triple board, using "000" when nothing was
		// saved.
		if (PlayerPrefs.HasKey("LastTopBlueClick"))
		{
			selected_Tripple_TopNo = PlayerPrefs.GetString("LastTopBlueClick");
		}
		else
		{
			selected_Tripple_TopNo = "000";
		}

		// Each key holds the JSON array that BET_SEND saved, made of "number-amount" strings.
		JSONObject single0to9_Bet = new JSONObject(PlayerPrefs.GetString("single0to9_Bet"));
		JSONObject double00to99_Bet = new JSONObject(PlayerPrefs.GetString("double00to99_Bet"));

		JSONObject tripple000_Bet = new JSONObject(PlayerPrefs.GetString("tripple000_Bet"));
		JSONObject tripple100_Bet = new JSONObject(PlayerPrefs.GetString("tripple100_Bet"));
		JSONObject tripple200_Bet = new JSONObject(PlayerPrefs.GetString("tripple200_Bet"));
		JSONObject tripple300_Bet = new JSONObject(PlayerPrefs.GetString("tripple300_Bet"));
		JSONObject tripple400_Bet = new JSONObject(PlayerPrefs.GetString("tripple400_Bet"));
		JSONObject tripple500_Bet = new JSONObject(PlayerPrefs.GetString("tripple500_Bet"));
		JSONObject tripple600_Bet = new JSONObject(PlayerPrefs.GetString("tripple600_Bet"));
		JSONObject tripple700_Bet = new JSONObject(PlayerPrefs.GetString("tripple700_Bet"));
		JSONObject tripple800_Bet = new JSONObject(PlayerPrefs.GetString("tripple800_Bet"));
		JSONObject tripple900_Bet = new JSONObject(PlayerPrefs.GetString("tripple900_Bet"));

		// Entries are appended without clearing first, so any entries already in the lists stay
		// alongside the restored ones. Each element is trimmed with the configured characters.
		for (int i = 0; i < single0to9_Bet.Count; i++)
		{
			Single0To9.Add(single0to9_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}

		for (int i = 0; i < double00to99_Bet.Count; i++)
		{
			Double00To99.Add(double00to99_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}

		for (int i = 0; i < tripple000_Bet.Count; i++)
		{
			Tripple000.Add(tripple000_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}
		for (int i = 0; i < tripple100_Bet.Count; i++)
		{
			Tripple100.Add(tripple100_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}
		for (int i = 0; i < tripple200_Bet.Count; i++)
		{
			Tripple200.Add(tripple200_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}
		for (int i = 0; i < tripple300_Bet.Count; i++)
		{
			Tripple300.Add(tripple300_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}
		for (int i = 0; i < tripple400_Bet.Count; i++)
		{
			Tripple400.Add(tripple400_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}
		for (int i = 0; i < tripple500_Bet.Count; i++)
		{
			Tripple500.Add(tripple500_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}
		for (int i = 0; i < tripple600_Bet.Count; i++)
		{
			Tripple600.Add(tripple600_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}
		for (int i = 0; i < tripple700_Bet.Count; i++)
		{
			Tripple700.Add(tripple700_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}
		for (int i = 0; i < tripple800_Bet.Count; i++)
		{
			Tripple800.Add(tripple800_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}
		for (int i = 0; i < tripple900_Bet.Count; i++)
		{
			Tripple900.Add(tripple900_Bet[i].ToString().Trim(Casino_Config.Inst.trim_char_arry));
		}
		// Paints only the selected hundreds group in AllBox_LIST and writes that group back to
		// PlayerPrefs. The single and double boxes are painted below.
		CHECK_AND_SET_ALREDY_CLICKET_BOX();


		///CONTROLE TRIPPLE MAIN 9 BUTTOM BOX ONLY FOR FIRST JASON

		for (int i = 0; i < SingleBoxHenlder.Inst._SingleBoxList.Count; i++)
		{
			// Each "SNO" single box whose number text equals a saved key gets a newline appended
			// to its number, the amount shown, the selected sprite and white text. After the
			// newline the text no longer equals the key, so a repeated key does not paint the box
			// twice.
			if (SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().BoxType.Equals("SNO"))
			{
				for (int j = 0; j < Single0To9.Count; j++)
				{
					string[] bet_Data = Single0To9[j].Split('-');
					string key = bet_Data[0].ToString();
					string value = bet_Data[1].ToString();
					if (SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text.Equals(key))
					{

						SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text = SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text + "\n";
						SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().Txt_MyBet.text = value.ToString();
						SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");

						SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.color = Color.white;
					}
				}
			}
		}

		///CONTROLE TRIPPLE MAIN 88 BUTTOM BOX ONLY FOR FIRST JASON

		for (int i = 0; i < DoubleBoxHendler.Inst._DoubleBoxList.Count; i++)
		{
			// Same repaint for the two-digit boxes, except that the number colour is left
			// unchanged.
			if (DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().BoxType.Equals("SNO"))
			{
				for (int j = 0; j < Double00To99.Count; j++)
				{
					string[] bet_Data = Double00To99[j].Split('-');
					string key = bet_Data[0].ToString();
					string value = bet_Data[1].ToString();

					if (DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text.Equals(key))
					{
						DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text = DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text + "\n";
						DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().Txt_MyBet.text = value.ToString();
						DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");

					}
				}
			}
		}


	}

	/// <summary>
	/// SET_SPIN_AT_START
	/// </summary>
	public void SET_SPIN_AT_START()
	{

		// Turns the three rings straight to the win card's digits with no animation. For example,
		// "4-7-2" puts ring 1 at 108°, ring 2 at 216° and ring 3 at 144°. A digit outside 0–9
		// leaves that ring where it is, and fewer than three parts throws.
		string[] value = WinCard.Split('-');
		int D1 = int.Parse(value[0]);
		int D2 = int.Parse(value[1]);
		int D3 = int.Parse(value[2]);

		/// ROTATION
		switch (D1)
		{
			case 0:
				Spinner_Circle1.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 36f));
				break;
			case 1:
				Spinner_Circle1.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -36f));

				break;
			case 2:
				Spinner_Circle1.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -108f));
				break;
			case 3:
				Spinner_Circle1.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -180f));
				break;
			case 4:
				Spinner_Circle1.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 108f));
				break;
			case 5:
				Spinner_Circle1.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
				break;
			case 6:
				Spinner_Circle1.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 72f));
				break;
			case 7:
				Spinner_Circle1.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 144f));
				break;
			case 8:
				Spinner_Circle1.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 216f));
				break;
			case 9:
				Spinner_Circle1.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 288f));
				break;
			default:
				break;
		}

		// Each ring has its own digit-to-angle table. Rotations are absolute Euler angles, so
		// repeated calls do not add up.
		switch (D2)
		{
			case 0:
				Spinner_Circle2.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 108f));
				break;
			case 1:
				Spinner_Circle2.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 36f));

				break;
			case 2:
				Spinner_Circle2.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -36f));
				break;
			case 3:
				Spinner_Circle2.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -108f));
				break;
			case 4:
				Spinner_Circle2.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -180f));
				break;
			case 5:
				Spinner_Circle2.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 72f));
				break;
			case 6:
				Spinner_Circle2.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 144f));
				break;
			case 7:
				Spinner_Circle2.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 216f));
				break;
			case 8:
				Spinner_Circle2.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 288f));
				break;
			case 9:
				Spinner_Circle2.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
				break;
			default:
				break;
		}

		switch (D3)
		{
			case 0:
				Spinner_Circle3.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -72f));
				break;
			case 1:
				Spinner_Circle3.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 216f));

				break;
			case 2:
				Spinner_Circle3.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 144f));
				break;
			case 3:
				Spinner_Circle3.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 72f));
				break;
			case 4:
				Spinner_Circle3.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
				break;
			case 5:
				Spinner_Circle3.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 252f));
				break;
			case 6:
				Spinner_Circle3.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -36f));
				break;
			case 7:
				Spinner_Circle3.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 36f));
				break;
			case 8:
				Spinner_Circle3.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 108f));
				break;
			case 9:
				Spinner_Circle3.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 180f));
				break;
			default:

				break;
		}
	}
	/// <summary>
	/// The flag is applied as it is: true turns on chip input and the clear, repeat, double and bet
	/// buttons, and false turns them all off. The take button is not changed here.
	/// </summary>
	internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
	{
		CLICK_ACTION = Enable_Disable;
		BTN_CLEAR_BTN.interactable = Enable_Disable;
		BTN_REPET_BTN.interactable = Enable_Disable;
		BTN_DOUBLE_BTN.interactable = Enable_Disable;
		BTN_BET_BTN.interactable = Enable_Disable;
	}

	/// <summary>
	/// Opens a betting round. It stops any countdown, closes the win popup, starts the timer
	/// animation from the round time, clears the boxes unless a take is pending, selects top button
	/// 0, empties the current bet lists and unlocks betting. The LAST_BET lists are kept, so a
	/// rebet still works.
	/// </summary>
	internal void START_MAIN_TIMER(JSONObject data)
	{
        BetPlaced = false;
        Tripple_Soundmanagere.Inst.PlaySFX_SPIN(3);

		STOP_ROUND_TIMER();
		Tripple_Congratulation.Inst.CLOSE_CONGRATS();
		// The timer text has to be an integer, or int.Parse throws.
		GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

		///SET TIMER ANIM VALUE
		TimerHendler.StartTimerAnim(0, GameMainTimer, false);

		if (!Take)
		{
			CLEAR_FOR_NEW_ROUND();
		}


		// Selects the first hundreds group on the triple board; the current bet lists are emptied
		// right after.
		TOP_BLUE_BUTTON_LIST[0].ON_Box_Click();
		CLEAR_SELECTED_BET_FROM_ALL_LIST();
		TxtPlayChips.text = "0";
		
		DISABLE_BUTTON_AFTER_10SEC(true);
		
	}



	public void CLICK_CLEAR()
	{
		/* PLAY SOUND */
		Tripple_Soundmanagere.Inst.PlaySFX(0);
		// Runs only with no take pending. It resets every box, zeroes the played and won figures,
		// empties the current bet lists and turns the repeat button back on. The LAST_BET copy is
		// kept.
		if (!Take)
		{
			TxtPlayChips.text = "0";
			TotalWin_Chips = 0;
            for (int i = 0; i < AllBox_LIST.Count; i++)
			{
				AllBox_LIST[i].RESET_DATA();
			}
			BTN_REPET_BTN.interactable = true;

			Board_TEXT_DATA_SET();

			CLEAR_SELECTED_BET_FROM_ALL_LIST();
        }



        
	}
	/// <summary>
	/// CLEAR ALL
	/// </summary>
	public void CLEAR_FOR_NEW_ROUND()
	{
		// Resets only the box visuals through RESET_DATA. The bet lists are left as they are, so a
		// caller that also needs them empty must call CLEAR_SELECTED_BET_FROM_ALL_LIST.
		for (int i = 0; i < AllBox_LIST.Count; i++)
		{
			AllBox_LIST[i].RESET_DATA();
		}

	}
	/// <summary>
	/// TAKE ACTION HERE
	/// </summary>
	public void TAKE()
	{
		/* PLAY SOUND */
		Tripple_Soundmanagere.Inst.PlaySFX(0);
		// Acts only while a take is pending: it sends the claim, clears the board, stops the take
		// animation, re-enables repeat and restores the take button's colour and scale.
		if (Take)
		{
			SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_CLAIM());
            CLEAR_FOR_NEW_ROUND();
            CLICK_CLEAR();
            TakeAnimator.enabled = false;
			BTN_REPET_BTN.interactable = true;
			BTN_TAKE.gameObject.GetComponent<Image>().color = Color.white;
			BTN_TAKE.transform.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// START NEW ROUND
	/// </summary>
	/// <param name="data"></param>
	internal void START_NEW_ROUND(JSONObject data)
	{
		// Shows a pre-round countdown as the message, then " in ", then the seconds. Any running
		// countdown is cancelled first, so two never tick at once. For example, time 3 shows 3,
		// then 2 and 1 a second apart, and at 0 the text becomes "Place your chips".
		STOP_ROUND_TIMER();
		RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
		AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
		TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
		// InvokeRepeating looks the method up by name, so renaming start_roundtimer breaks the
		// countdown without a compile error.
		this.InvokeRepeating("start_roundtimer", 1f, 1f);

    }

	void start_roundtimer()
	{
		// Runs once per second; reaching zero cancels the repeat and switches to the betting
		// prompt.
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

	/// <summary>
	/// Cancels the countdown and clears its text; START_MAIN_TIMER and START_NEW_ROUND both call it
	/// first.
	/// </summary>
	private void STOP_ROUND_TIMER()
	{
		TxtAdminText.text = "";
		RoundStartTimer = 0;
		AdminMessage = "";
		CancelInvoke("start_roundtimer");
	}

	internal void START_SPIN(JSONObject data)
	{
		// Starts the result animation. It hides the result boxes and the old result text, stores
		// the new win card and reward, then passes each digit to its ring's SPIN_PRESS.
		Hide_Blue_Box();
		ClOSE_SPINED_VALUE();



		X_Center.transform.localScale = Vector3.zero;
		Tripple_Soundmanagere.Inst.PlaySFX_SPIN(1);
		GameSpinTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
		WinCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
		REWARD_X = data.GetField("reward").ToString().Trim(Casino_Config.Inst.trim_char_arry);


		// win_card has to be three dash-separated integers. For example, "4-7-2" sends 4, 7 and 2
		// to spinners 0, 1 and 2.
		string[] value = WinCard.Split('-');
		int D1 = int.Parse(value[0]);
		int D2 = int.Parse(value[1]);
		int D3 = int.Parse(value[2]);

        TxtSpined_Value.text = "";
        BALLANIM.SetActive(true);

        All_Spinner[0].SPIN_PRESS(D1);
        All_Spinner[1].SPIN_PRESS(D2);
        All_Spinner[2].SPIN_PRESS(D3);
    }

    public void Hide_Blue_Box()
	{
		// Stops the diamond animation and hides every result box by zero scale.
		Diamond_Anim.SetActive(false);
		for (int i = 0; i < Blue_Win_List.Count; i++)
		{
			Blue_Win_List[i].transform.localScale = Vector3.zero;
		}
	}

	/// <summary>
	/// SHOW AND CLOSE SPINED VALUES.
	/// </summary>

	public void SHOW_SPINED_VALUE()
	{
		// Shows the win card without dashes ("4-7-2" becomes "472"), scales the TxtSpinValue
		// object up over 0.5 s and then repaints the win highlights.
		TxtSpined_Value.text = WinCard.Replace("-", "");
		iTween.ScaleTo(GameObject.Find("TxtSpinValue").gameObject, iTween.Hash("x", 1f, "y", 1f, "z", 1, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
		SET_WIN_BOX_STAR();
	}
	public void ClOSE_SPINED_VALUE()
	{
		// Looks up TxtSpinValue by name on each call and shrinks it to zero over 0.5 s.
		iTween.ScaleTo(GameObject.Find("TxtSpinValue").gameObject, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
	}

	/// <summary>
	/// SET ALL NUMBER WIN ANIMATION
	/// </summary>
	/// 
	private void SET_WIN_BOX_STAR()
	{
		// Clears the box visuals, then gives each box the part of the win it should match. Single
		// boxes get the last digit, two-digit boxes the last two and triple boxes all three; for
		// "4-7-2" that is "2", "72" and "472".
		CLEAR_FOR_NEW_ROUND();
		for (int i = 0; i < SingleBoxHenlder.Inst._SingleBoxList.Count; i++)
		{
			SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().IM_WINNER_BOX(WinCard.Replace("-", "").Substring(2, 1));
		}

		for (int i = 0; i < DoubleBoxHendler.Inst._DoubleBoxList.Count; i++)
		{
			DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().IM_WINNER_BOX(WinCard.Replace("-", "").Substring(1, 2));
		}

		// The three digits read as one number pick the top button by hundreds. For example, 472
		// falls in 400–499, so index 4 is marked, and 0–99 maps to index 0.
		int TRIPPLE_NUMMER = int.Parse(WinCard.Replace("-", ""));
        if (TRIPPLE_NUMMER >= 0 && TRIPPLE_NUMMER <= 99)
		{
			TOP_BLUE_BUTTON_LIST[0].SET_TRIPPLE_AND_WINSET();
		}
		else if (TRIPPLE_NUMMER > 99 && TRIPPLE_NUMMER <= 199)
		{
			TOP_BLUE_BUTTON_LIST[1].SET_TRIPPLE_AND_WINSET();
		}
		else if (TRIPPLE_NUMMER > 199 && TRIPPLE_NUMMER <= 299)
		{
			TOP_BLUE_BUTTON_LIST[2].SET_TRIPPLE_AND_WINSET();
		}
		else if (TRIPPLE_NUMMER > 299 && TRIPPLE_NUMMER <= 399)
		{
			TOP_BLUE_BUTTON_LIST[3].SET_TRIPPLE_AND_WINSET();
		}
		else if (TRIPPLE_NUMMER > 399 && TRIPPLE_NUMMER <= 499)
		{
			TOP_BLUE_BUTTON_LIST[4].SET_TRIPPLE_AND_WINSET();
		}
		else if (TRIPPLE_NUMMER > 499 && TRIPPLE_NUMMER <= 599)
		{
			TOP_BLUE_BUTTON_LIST[5].SET_TRIPPLE_AND_WINSET();
		}
		else if (TRIPPLE_NUMMER > 599 && TRIPPLE_NUMMER <= 699)
		{
			TOP_BLUE_BUTTON_LIST[6].SET_TRIPPLE_AND_WINSET();
		}
		else if (TRIPPLE_NUMMER > 699 && TRIPPLE_NUMMER <= 799)
		{
			TOP_BLUE_BUTTON_LIST[7].SET_TRIPPLE_AND_WINSET();
		}
		else if (TRIPPLE_NUMMER > 799 && TRIPPLE_NUMMER <= 899)
		{
			TOP_BLUE_BUTTON_LIST[8].SET_TRIPPLE_AND_WINSET();
		}
		else if (TRIPPLE_NUMMER > 899 && TRIPPLE_NUMMER <= 999)
		{
			TOP_BLUE_BUTTON_LIST[9].SET_TRIPPLE_AND_WINSET();
		}

		// Every triple box gets the full three-digit win to compare with its own number.
		for (int i = 0; i < TripleBoxHendler.Inst._TripleBoxList.Count; i++)
		{
			TripleBoxHendler.Inst._TripleBoxList[i].GetComponent<NumberBox_Hendler>().IM_WINNER_BOX(WinCard.Replace("-", ""));
		}
	}


	/// <summary>
	/// AC BUTTON EVENT HENDLER
	/// </summary>
	/// <param name="ac"></param>
	public void AC(bool ac)
	{
       // The ac argument is not read; the toggle's current state is what gets sent.
       SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_AUTO_ON_OFF(Toggle_AC.isOn));
    }

	/// <summary>
	/// TICKET CLAIM HENDLER
	/// </summary>
	public void TICKET_CLAIM()
	{
		/* PLAY SOUND */
		Tripple_Soundmanagere.Inst.PlaySFX(0);
		// The ticket text needs more than three characters; shorter input only plays the click
		// sound. The loader is shown before sending and is not hidden in this method.
		if (InputTicket_Text.text != "" && InputTicket_Text.text.Length > 3)
		{
			PreeLoader.Inst.Show();
			SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_CLAIM_TICKET(InputTicket_Text.text));

        }
	}

	/// <summary>
	/// 
	/// 
	/// NEW CODE FROM HERE[BET IMPLEMENTATION..]
	/// 
	/// </summary>
	
	public void BET_SEND()
	{
		/* PLAY SOUND */
		Tripple_Soundmanagere.Inst.PlaySFX(0);
		// Runs only with no take pending. It turns the current bet lists into one TRIPLE_PLACE_BET
		// message, copies them into the LAST_BET lists, saves them to PlayerPrefs and then empties
		// the current lists.
		if (!Take)
		{

			///CLEAR LAST BET
			CLEAR_LAST_BET();


			// start maps each bet key to its integer amount for the server, while the per-group
			// arrays keep the raw strings for saving.
			JSONObject start = new JSONObject();
			JSONObject START_BET_DATA = new JSONObject();
			JSONObject NEW_JSON_DATA2 = new JSONObject();

			///FIRST 9 BUTTOM BOX
			JSONObject SINGLE_0_9 = new JSONObject();
			SINGLE_0_9.Clear();
			///NEXT 88 BUTTOM BOX
			JSONObject DOUBLE_00_99 = new JSONObject();
			DOUBLE_00_99.Clear();

			///OTHERS TRIPPLE ...
			JSONObject TRIPPLE_000 = new JSONObject();
			JSONObject TRIPPLE_100 = new JSONObject();
			JSONObject TRIPPLE_200 = new JSONObject();			
			JSONObject TRIPPLE_300 = new JSONObject();			
			JSONObject TRIPPLE_400 = new JSONObject();			
			JSONObject TRIPPLE_500 = new JSONObject();			
			JSONObject TRIPPLE_600 = new JSONObject();			
			JSONObject TRIPPLE_700 = new JSONObject();			
			JSONObject TRIPPLE_800 = new JSONObject();			
			JSONObject TRIPPLE_900 = new JSONObject();

			SINGLE_0_9.Clear();
			DOUBLE_00_99.Clear();

			TRIPPLE_000.Clear();
			TRIPPLE_100.Clear();
			TRIPPLE_200.Clear();
			TRIPPLE_300.Clear();
			TRIPPLE_400.Clear();
			TRIPPLE_500.Clear();
			TRIPPLE_600.Clear();
			TRIPPLE_700.Clear();
			TRIPPLE_800.Clear();
			TRIPPLE_900.Clear();

			string key;
			string value;


			///DEFINE AND ADD 9 DIGIT BUTTOM VALUE	
			if (Single0To9.Count > 0)
			{
				for (int i = 0; i < Single0To9.Count; i++)
				{
					SINGLE_0_9.Add(Single0To9[i]);
					LAST_BET_Single0To9.Add(Single0To9[i]);
                        Debug.Log("STORE VALUE :::" + LAST_BET_Single0To9[0]);

					string[] bet_Data = Single0To9[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					// Single keys are sent as they are, e.g. "7-10" adds field "7" with 10.
					start.AddField(key, int.Parse(value));

				}
			}
			///DEFINE AND ADD 88 DIGIT BUTTOM VALUE	
			if (Double00To99.Count > 0)
			{
				for (int i = 0; i < Double00To99.Count; i++)
				{
					DOUBLE_00_99.Add(Double00To99[i]);
					LAST_BET_Double00To99.Add(Double00To99[i]);

					string[] bet_Data = Double00To99[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					// Two-digit keys are split digit by digit, e.g. "72-10" becomes field "7-2"
					// with 10. A key shorter than two characters throws in Substring.
					start.AddField(key.Substring(0, 1) + "-" + key.Substring(1, 1), int.Parse(value));
				}
			}
			/// DEFINE AND ADD TRIPPLE OTHER START VALUE
			if (Tripple000.Count > 0)
			{
				for (int i = 0; i < Tripple000.Count; i++)
				{
					TRIPPLE_000.Add(Tripple000[i]);
					LAST_BET_Tripple000.Add(Tripple000[i]);

					string[] bet_Data = Tripple000[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					// Three-digit keys take the same dashed form as the win card, e.g. "472-20"
					// becomes field "4-7-2" with 20.
					start.AddField(key.Substring(0, 1) + "-" + key.Substring(1, 1) + "-" + key.Substring(2, 1), int.Parse(value));
				}
			}
			if (Tripple100.Count > 0)
			{
				for (int i = 0; i < Tripple100.Count; i++)
				{
					TRIPPLE_100.Add(Tripple100[i]);
					LAST_BET_Tripple100.Add(Tripple100[i]);

					string[] bet_Data = Tripple100[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					start.AddField(key.Substring(0, 1) + "-" + key.Substring(1, 1) + "-" + key.Substring(2, 1), int.Parse(value));
				}
			}
			if (Tripple200.Count > 0)
			{
				for (int i = 0; i < Tripple200.Count; i++)
				{
					TRIPPLE_200.Add(Tripple200[i]);
					LAST_BET_Tripple200.Add(Tripple200[i]);

					string[] bet_Data = Tripple200[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					start.AddField(key.Substring(0, 1) + "-" + key.Substring(1, 1) + "-" + key.Substring(2, 1), int.Parse(value));
				}
			}
			if (Tripple300.Count > 0)
			{
				for (int i = 0; i < Tripple300.Count; i++)
				{
					TRIPPLE_300.Add(Tripple300[i]);
					LAST_BET_Tripple300.Add(Tripple300[i]);

					string[] bet_Data = Tripple300[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					start.AddField(key.Substring(0, 1) + "-" + key.Substring(1, 1) + "-" + key.Substring(2, 1), int.Parse(value));
				}
			}
			if (Tripple400.Count > 0)
			{
				for (int i = 0; i < Tripple400.Count; i++)
				{
					TRIPPLE_400.Add(Tripple400[i]);
					LAST_BET_Tripple400.Add(Tripple400[i]);

					string[] bet_Data = Tripple400[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					start.AddField(key.Substring(0, 1) + "-" + key.Substring(1, 1) + "-" + key.Substring(2, 1), int.Parse(value));
				}
			}
			if (Tripple500.Count > 0)
			{
				for (int i = 0; i < Tripple500.Count; i++)
				{
					TRIPPLE_500.Add(Tripple500[i]);
					LAST_BET_Tripple500.Add(Tripple500[i]);

					string[] bet_Data = Tripple500[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					start.AddField(key.Substring(0, 1) + "-" + key.Substring(1, 1) + "-" + key.Substring(2, 1), int.Parse(value));
				}
			}
			if (Tripple600.Count > 0)
			{
				for (int i = 0; i < Tripple600.Count; i++)
				{
					TRIPPLE_600.Add(Tripple600[i]);
					LAST_BET_Tripple600.Add(Tripple600[i]);

					string[] bet_Data = Tripple600[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					start.AddField(key.Substring(0, 1) + "-" + key.Substring(1, 1) + "-" + key.Substring(2, 1), int.Parse(value));
				}
			}
			if (Tripple700.Count > 0)
			{
				for (int i = 0; i < Tripple700.Count; i++)
				{
					TRIPPLE_700.Add(Tripple700[i]);
					LAST_BET_Tripple700.Add(Tripple700[i]);

					string[] bet_Data = Tripple700[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					start.AddField(key.Substring(0, 1) + "-" + key.Substring(1, 1) + "-" + key.Substring(2, 1), int.Parse(value));
				}
			}
			if (Tripple800.Count > 0)
			{
				for (int i = 0; i < Tripple800.Count; i++)
				{
					TRIPPLE_800.Add(Tripple800[i]);
					LAST_BET_Tripple800.Add(Tripple800[i]);

					string[] bet_Data = Tripple800[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					start.AddField(key.Substring(0, 1) + "-" + key.Substring(1, 1) + "-" + key.Substring(2, 1), int.Parse(value));
				}
			}
			if (Tripple900.Count > 0)
			{
				for (int i = 0; i < Tripple900.Count; i++)
				{
					TRIPPLE_900.Add(Tripple900[i]);
					LAST_BET_Tripple900.Add(Tripple900[i]);

					string[] bet_Data = Tripple900[i].Split('-');
					key = bet_Data[0].ToString();
					value = bet_Data[1].ToString();
					start.AddField(key.Substring(0, 1) + "-" + key.Substring(1, 1) + "-" + key.Substring(2, 1), int.Parse(value));
				}
			}

			// Sending, saving and the state changes below all depend on start not printing as
			// "null".
			if (start.ToString() != "null")
			{
				NEW_JSON_DATA2.AddField("en", "TRIPLE_PLACE_BET");
				NEW_JSON_DATA2.AddField("_id", GS.Inst._userData.Id);
				START_BET_DATA.AddField("card_details", start);
				NEW_JSON_DATA2.AddField("data", START_BET_DATA);
				// CHECK_AC also plays the click sound, so a send plays it twice.
				NEW_JSON_DATA2.AddField("AC", CHECK_AC());


				SocketHandler.Inst.SendData(NEW_JSON_DATA2);




				// SET_OLD_BET reads these keys back after a rejoin. Each send overwrites all
				// twelve keys, including groups that have no bets.
				PlayerPrefs.SetString("single0to9_Bet", SINGLE_0_9.ToString());
				PlayerPrefs.SetString("double00to99_Bet", DOUBLE_00_99.ToString());

				PlayerPrefs.SetString("tripple000_Bet", TRIPPLE_000.ToString());
				PlayerPrefs.SetString("tripple100_Bet", TRIPPLE_100.ToString());
				PlayerPrefs.SetString("tripple200_Bet", TRIPPLE_200.ToString());
				PlayerPrefs.SetString("tripple300_Bet", TRIPPLE_300.ToString());
				PlayerPrefs.SetString("tripple400_Bet", TRIPPLE_400.ToString());
				PlayerPrefs.SetString("tripple500_Bet", TRIPPLE_500.ToString());
				PlayerPrefs.SetString("tripple600_Bet", TRIPPLE_600.ToString());
				PlayerPrefs.SetString("tripple700_Bet", TRIPPLE_700.ToString());
				PlayerPrefs.SetString("tripple800_Bet", TRIPPLE_800.ToString());
				PlayerPrefs.SetString("tripple900_Bet", TRIPPLE_900.ToString());
				// Also saves the current win card under lastWiningTRP.
				PlayerPrefs.SetString("lastWiningTRP", WinCard);



				/// 
				TotalWin_Chips = 0;
                // Print mode clears the board at once for the next bet; otherwise the board stays
                // locked until START_MAIN_TIMER opens it again.
                if (GS.Inst.Print_V)
                 {
    				CLEAR_FOR_NEW_ROUND();
    				TxtPlayChips.text = "0";
    			}
				else
				{
 					BetPlaced = true;
   					DISABLE_BUTTON_AFTER_10SEC(false); 
				}

				BTN_REPET_BTN.interactable = true;
				Play_Plus = false;
				// After this clear, only the LAST_BET lists hold the bet that was just sent.
				CLEAR_SELECTED_BET_FROM_ALL_LIST();


			}
		}


	}


	/// <summary>
	/// CLEAR_LAST_BET
	/// </summary>
	private void CLEAR_LAST_BET()
	{
		// Empties all twelve LAST_BET lists; BET_SEND calls it before copying the new bet in.
		LAST_BET_Single0To9.Clear();
		LAST_BET_Double00To99.Clear();
		LAST_BET_Tripple000.Clear();
		LAST_BET_Tripple100.Clear();
		LAST_BET_Tripple200.Clear();
		LAST_BET_Tripple300.Clear();
		LAST_BET_Tripple400.Clear();
		LAST_BET_Tripple500.Clear();
		LAST_BET_Tripple600.Clear();
		LAST_BET_Tripple700.Clear();
		LAST_BET_Tripple800.Clear();
		LAST_BET_Tripple900.Clear();
	}



	/// <summary>
	/// CLICK_REPET
	/// </summary>
	/// 

	public void CLICK_REPET()
	{
		/* PLAY SOUND */
		Tripple_Soundmanagere.Inst.PlaySFX(0);
		// Parses the balance text; non-numeric text throws in float.Parse. If the balance is
		// positive and at least Selected_Bet_Amount, each box in Last_BETBOX_LIST repeats its own
		// last bet and the repeat button turns off.
		if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
		{

			TxtPlayChips.text = "0";
			for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
			{
				Last_BETBOX_LIST[i].REPET_LAST_BET();
			}

			BTN_REPET_BTN.interactable = false;
		}

	}

	/// <summary>
	/// SET TICK AT ALREADY CLICK BOXES
	/// </summary>
	public void CHECK_AND_SET_ALREDY_CLICKET_BOX()
	{
		Debug.Log("SELECTED BOX :" + selected_Tripple_TopNo);

		// Saves the selected group for SET_OLD_BET, then paints only that group's boxes. For
		// example, with "300", the entry "345-20" puts 20 on the "SNO" box whose number text is
		// "345". Entries in other groups stay in their lists but are not shown, and a selection
		// outside "000" to "900" paints nothing.
		PlayerPrefs.SetString("LastTopBlueClick", selected_Tripple_TopNo);
		switch (selected_Tripple_TopNo)
		{
			case "000":

				for (int i = 0; i < AllBox_LIST.Count; i++)
				{
					if (AllBox_LIST[i].BoxType.Equals("SNO"))
					{
						for (int j = 0; j < Tripple000.Count; j++)
						{
							string[] bet_Data = Tripple000[j].Split('-');
							string key = bet_Data[0].ToString();
							string value = bet_Data[1].ToString();

							if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(key))
							{

								// The appended newline stops this box from matching again, so each
								// box is painted at most once per call even if a key repeats.
								AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
								AllBox_LIST[i].Txt_MyBet.text = value.ToString();
								AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
								AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
							}
						}
					}
				}
				break;
			case "100":

				for (int i = 0; i < AllBox_LIST.Count; i++)
				{
					if (AllBox_LIST[i].BoxType.Equals("SNO"))
					{
						for (int j = 0; j < Tripple100.Count; j++)
						{
							string[] bet_Data = Tripple100[j].Split('-');
							string key = bet_Data[0].ToString();
							string value = bet_Data[1].ToString();

							if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(key))
							{

								AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
								AllBox_LIST[i].Txt_MyBet.text = value.ToString();
								AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
								AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
							}
						}
					}
				}
				break;
			case "200":

				for (int i = 0; i < AllBox_LIST.Count; i++)
				{
					if (AllBox_LIST[i].BoxType.Equals("SNO"))
					{
						for (int j = 0; j < Tripple200.Count; j++)
						{
							string[] bet_Data = Tripple200[j].Split('-');
							string key = bet_Data[0].ToString();
							string value = bet_Data[1].ToString();

							if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(key))
							{

								AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
								AllBox_LIST[i].Txt_MyBet.text = value.ToString();
								AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
								AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
							}
						}
					}
				}
				break;
			case "300":

				for (int i = 0; i < AllBox_LIST.Count; i++)
				{
					if (AllBox_LIST[i].BoxType.Equals("SNO"))
					{
						for (int j = 0; j < Tripple300.Count; j++)
						{
							string[] bet_Data = Tripple300[j].Split('-');
							string key = bet_Data[0].ToString();
							string value = bet_Data[1].ToString();

							if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(key))
							{

								AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
								AllBox_LIST[i].Txt_MyBet.text = value.ToString();
								AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
								AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
							}
						}
					}
				}
				break;
			case "400":

				for (int i = 0; i < AllBox_LIST.Count; i++)
				{
					if (AllBox_LIST[i].BoxType.Equals("SNO"))
					{
						for (int j = 0; j < Tripple400.Count; j++)
						{
							string[] bet_Data = Tripple400[j].Split('-');
							string key = bet_Data[0].ToString();
							string value = bet_Data[1].ToString();

							if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(key))
							{

								AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
								AllBox_LIST[i].Txt_MyBet.text = value.ToString();
								AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
								AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
							}
						}
					}
				}
				break;
			case "500":

				for (int i = 0; i < AllBox_LIST.Count; i++)
				{
					if (AllBox_LIST[i].BoxType.Equals("SNO"))
					{
						for (int j = 0; j < Tripple500.Count; j++)
						{
							string[] bet_Data = Tripple500[j].Split('-');
							string key = bet_Data[0].ToString();
							string value = bet_Data[1].ToString();

							if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(key))
							{

								AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
								AllBox_LIST[i].Txt_MyBet.text = value.ToString();
								AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
								AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
							}
						}
					}
				}
				break;
			case "600":

				for (int i = 0; i < AllBox_LIST.Count; i++)
				{
					if (AllBox_LIST[i].BoxType.Equals("SNO"))
					{
						for (int j = 0; j < Tripple600.Count; j++)
						{
							string[] bet_Data = Tripple600[j].Split('-');
							string key = bet_Data[0].ToString();
							string value = bet_Data[1].ToString();

							if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(key))
							{

								AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
								AllBox_LIST[i].Txt_MyBet.text = value.ToString();
								AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
								AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
							}
						}
					}
				}
				break;
			case "700":

				for (int i = 0; i < AllBox_LIST.Count; i++)
				{
					if (AllBox_LIST[i].BoxType.Equals("SNO"))
					{
						for (int j = 0; j < Tripple700.Count; j++)
						{
							string[] bet_Data = Tripple700[j].Split('-');
							string key = bet_Data[0].ToString();
							string value = bet_Data[1].ToString();

							if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(key))
							{

								AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
								AllBox_LIST[i].Txt_MyBet.text = value.ToString();
								AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
								AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
							}
						}
					}
				}
				break;
			case "800":

				for (int i = 0; i < AllBox_LIST.Count; i++)
				{
					if (AllBox_LIST[i].BoxType.Equals("SNO"))
					{
						for (int j = 0; j < Tripple800.Count; j++)
						{
							string[] bet_Data = Tripple800[j].Split('-');
							string key = bet_Data[0].ToString();
							string value = bet_Data[1].ToString();

							if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(key))
							{

								AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
								AllBox_LIST[i].Txt_MyBet.text = value.ToString();
								AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
								AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
							}
						}
					}
				}
				break;
			case "900":

				for (int i = 0; i < AllBox_LIST.Count; i++)
				{
					if (AllBox_LIST[i].BoxType.Equals("SNO"))
					{
						for (int j = 0; j < Tripple900.Count; j++)
						{
							string[] bet_Data = Tripple900[j].Split('-');
							string key = bet_Data[0].ToString();
							string value = bet_Data[1].ToString();

							if (AllBox_LIST[i].TxtMyBox_Number.text.Equals(key))
							{

								AllBox_LIST[i].TxtMyBox_Number.text = AllBox_LIST[i].TxtMyBox_Number.text + "\n";
								AllBox_LIST[i].Txt_MyBet.text = value.ToString();
								AllBox_LIST[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
								AllBox_LIST[i].TxtMyBox_Number.color = Color.white;
							}
						}
					}
				}
				break;
		}
	}




	public void CHECK_AND_SET_ALREDY_CLICKET_BOX_REBET()
	{
		////LAST_BET_SET_TRIPPLE_000

		for (int j = 0; j < Tripple000.Count; j++)
		{
			// Adds every triple amount in all ten groups to the played text, then paints the
			// selected group. For example, text "0" with "123-10" and "345-20" becomes "30". The
			// played text must already hold an integer.
			string[] bet_Data = Tripple000[j].Split('-');
			string key = bet_Data[0].ToString();
			string value = bet_Data[1].ToString();


			// Empty and zero amounts are skipped; the empty check comes first, so int.Parse never
			// sees an empty string here.
			if (value != "" && int.Parse(value) != 0)
			{
				TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value)).ToString();
			}

		}
		////LAST_BET_SET_TRIPPLE_100

		for (int j = 0; j < Tripple100.Count; j++)
		{
			string[] bet_Data = Tripple100[j].Split('-');
			string key = bet_Data[0].ToString();
			string value = bet_Data[1].ToString();


			if (value != "" && int.Parse(value) != 0)
			{
				TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value)).ToString();
			}

		}
		////LAST_BET_SET_TRIPPLE_200

		for (int j = 0; j < Tripple200.Count; j++)
		{
			string[] bet_Data = Tripple200[j].Split('-');
			string key = bet_Data[0].ToString();
			string value = bet_Data[1].ToString();


			if (value != "" && int.Parse(value) != 0)
			{
				TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value)).ToString();
			}

		}
		////LAST_BET_SET_TRIPPLE_300

		for (int j = 0; j < Tripple300.Count; j++)
		{
			string[] bet_Data = Tripple300[j].Split('-');
			string key = bet_Data[0].ToString();
			string value = bet_Data[1].ToString();


			if (value != "" && int.Parse(value) != 0)
			{
				TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value)).ToString();
			}

		}
		////LAST_BET_SET_TRIPPLE_400

		for (int j = 0; j < Tripple400.Count; j++)
		{
			string[] bet_Data = Tripple400[j].Split('-');
			string key = bet_Data[0].ToString();
			string value = bet_Data[1].ToString();


			if (value != "" && int.Parse(value) != 0)
			{
				TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value)).ToString();
			}

		}

		////LAST_BET_SET_TRIPPLE_500

		for (int j = 0; j < Tripple500.Count; j++)
		{
			string[] bet_Data = Tripple500[j].Split('-');
			string key = bet_Data[0].ToString();
			string value = bet_Data[1].ToString();


			if (value != "" && int.Parse(value) != 0)
			{
				TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value)).ToString();
			}

		}

		////LAST_BET_SET_TRIPPLE_600

		for (int j = 0; j < Tripple600.Count; j++)
		{
			string[] bet_Data = Tripple600[j].Split('-');
			string key = bet_Data[0].ToString();
			string value = bet_Data[1].ToString();


			if (value != "" && int.Parse(value) != 0)
			{
				TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value)).ToString();
			}

		}

		////LAST_BET_SET_TRIPPLE_700

		for (int j = 0; j < Tripple700.Count; j++)
		{
			string[] bet_Data = Tripple700[j].Split('-');
			string key = bet_Data[0].ToString();
			string value = bet_Data[1].ToString();


			if (value != "" && int.Parse(value) != 0)
			{
				TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value)).ToString();
			}

		}

		////LAST_BET_SET_TRIPPLE_800

		for (int j = 0; j < Tripple800.Count; j++)
		{
			string[] bet_Data = Tripple800[j].Split('-');
			string key = bet_Data[0].ToString();
			string value = bet_Data[1].ToString();


			if (value != "" && int.Parse(value) != 0)
			{
				TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value)).ToString();
			}

		}

		////LAST_BET_SET_TRIPPLE_900

		for (int j = 0; j < Tripple900.Count; j++)
		{
			string[] bet_Data = Tripple900[j].Split('-');
			string key = bet_Data[0].ToString();
			string value = bet_Data[1].ToString();


			if (value != "" && int.Parse(value) != 0)
			{
				TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value)).ToString();
			}
		}
		

		CHECK_AND_SET_ALREDY_CLICKET_BOX();
	}




	/// <summary>
	/// 
	/// 
	/// WINNING SCREEN
	/// </summary>
	/// <param name="data"></param>
	
	
	
	internal void WINNING_SCREEN(JSONObject data)
	{
		// Shows the result: sets the next draw time, starts the diamond animation and writes digit
		// i of the win card into result box i.
		Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);


		Diamond_Anim.SetActive(true);
		// Uses the stored WinCard, so START_SPIN or JOIN_OLD_GAME must have set it before this
		// runs; with "4-7-2" the result boxes read 4, 7 and 2.
		string[] value = WinCard.Split('-');

		for (int i = 0; i < Blue_Win_List.Count; i++)
		{

				Blue_Win_List[i].transform.localScale = Vector3.one;
				Blue_Win_List[i].transform.GetChild(0).GetComponent<Text>().text = value[i];
		}

		// With no take pending, the win card is saved and the history strip is refreshed from
		// last_win_cards.
		if (!Take)
		{
			PlayerPrefs.SetString("lastWiningTRP", WinCard);
			Tripple_WinHistoryManager.Inst.Playing_History_SET(data.GetField("last_win_cards"));
		}

	}

	public void diamond_anim_stop()
	{
		// Hides the diamond animation and every result box by zero scale.
		Diamond_Anim.SetActive(false);
		for (int i = 0; i < Blue_Win_List.Count; i++)
		{
			Blue_Win_List[i].transform.localScale = Vector3.zero;
		}
	}

	internal void CONGO_WINNING(JSONObject data)
	{
		if (!Take)
		{
			Take = false;
			// Reads win_amount and shows it, then picks the celebration. An amount of 900 or more
			// plays the coin animation and hides it after 2.8 s; anything lower opens the
			// congratulations popup with the amount. For example, 1200 plays coins and 450 shows
			// the popup.
			TotalWin_Chips = double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
			TxtWinChips.text = "WIN : ₹" + TotalWin_Chips;
			PlayerPrefs.SetString("lastWiningTRP", WinCard);

			if (TotalWin_Chips >= 900.0)
			{
				Tripple_Soundmanagere.Inst.PlaySFX_SPIN(5);
				CoinAnim.SetActive(true);
				// Invoke finds the method by name, so Stop_Coin has to keep that name.
				Invoke("Stop_Coin", 2.8f);
			}
			else
			{
				/* PLAY SOUND */
				Tripple_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
				Tripple_Soundmanagere.Inst.PlaySFX_SPIN(2);
			}

			if (Take)
			{
				BTN_TAKE.interactable = true;
				TakeAnimator.enabled = true;
			}
		}
	}

	public void Stop_Coin()
	{
		CoinAnim.SetActive(false);
	}

	/// <summary>
	/// AC CHECK
	/// </summary>
	/// <returns></returns>

	bool CHECK_AC()
	{
		/* PLAY SOUND */
		Tripple_Soundmanagere.Inst.PlaySFX(0);
		// Returns Toggle_AC.isOn and also plays the click sound.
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

	private void BTN_DOUBLE()
	{
        // Needs no pending take and a balance text that is positive and at least
        // Selected_Bet_Amount. The three box handlers double what they hold, then this method
        // doubles the stored triple amounts in every group except the one shown. For example, with
        // "100" shown, "345-20" in Tripple300 becomes "345-40", while the Tripple100 entries are
        // not changed here. The single and double lists are not changed here either.
        if (!Take && float.Parse(Inst.TxtTotalBalance.text) > 0 && float.Parse(Inst.TxtTotalBalance.text) >= Inst.Selected_Bet_Amount)
        {
            SingleBoxHenlder.Inst.Double();
            DoubleBoxHendler.Inst.Double();
            TripleBoxHendler.Inst.Double();

            if (Tripple000.Count > 0 && selected_Tripple_TopNo != "000")
			{
				for (int i = 0; i < Tripple000.Count; i++)
				{
					string[] bet_Data = Tripple000[i].Split('-');
					string key = bet_Data[0].ToString();
					int value = int.Parse(bet_Data[1].ToString());

					// The amount is added to itself and the entry is rebuilt as key, dash, new
					// amount.
					int doubleValue = value + value;
					Tripple000[i] = key + "-" + doubleValue;
				}
			}

			if (Tripple100.Count > 0 && selected_Tripple_TopNo != "100")
			{
				for (int i = 0; i < Tripple100.Count; i++)
				{
					string[] bet_Data = Tripple100[i].Split('-');
					string key = bet_Data[0].ToString();
					int value = int.Parse(bet_Data[1].ToString());

					int doubleValue = value + value;
					Tripple100[i] = key + "-" + doubleValue;
				}
			}

			if (Tripple200.Count > 0 && selected_Tripple_TopNo != "200")
			{
				for (int i = 0; i < Tripple200.Count; i++)
				{
					string[] bet_Data = Tripple200[i].Split('-');
					string key = bet_Data[0].ToString();
					int value = int.Parse(bet_Data[1].ToString());

					int doubleValue = value + value;
					Tripple200[i] = key + "-" + doubleValue;
				}
			}

			if (Tripple300.Count > 0 && selected_Tripple_TopNo != "300")
			{
				for (int i = 0; i < Tripple300.Count; i++)
				{
					string[] bet_Data = Tripple300[i].Split('-');
					string key = bet_Data[0].ToString();
					int value = int.Parse(bet_Data[1].ToString());

					int doubleValue = value + value;
					Tripple300[i] = key + "-" + doubleValue;
				}
			}

			if (Tripple400.Count > 0 && selected_Tripple_TopNo != "400")
			{
				for (int i = 0; i < Tripple400.Count; i++)
				{
					string[] bet_Data = Tripple400[i].Split('-');
					string key = bet_Data[0].ToString();
					int value = int.Parse(bet_Data[1].ToString());

					int doubleValue = value + value;
					Tripple400[i] = key + "-" + doubleValue;
				}
			}
			if (Tripple500.Count > 0 && selected_Tripple_TopNo != "500")
			{
				for (int i = 0; i < Tripple500.Count; i++)
				{
					string[] bet_Data = Tripple500[i].Split('-');
					string key = bet_Data[0].ToString();
					int value = int.Parse(bet_Data[1].ToString());

					int doubleValue = value + value;
					Tripple500[i] = key + "-" + doubleValue;
				}
			}
			if (Tripple600.Count > 0 && selected_Tripple_TopNo != "600")
			{
				for (int i = 0; i < Tripple600.Count; i++)
				{
					string[] bet_Data = Tripple600[i].Split('-');
					string key = bet_Data[0].ToString();
					int value = int.Parse(bet_Data[1].ToString());

					int doubleValue = value + value;
					Tripple600[i] = key + "-" + doubleValue;
				}
			}

			if (Tripple700.Count > 0 && selected_Tripple_TopNo != "700")
			{
				for (int i = 0; i < Tripple700.Count; i++)
				{
					string[] bet_Data = Tripple700[i].Split('-');
					string key = bet_Data[0].ToString();
					int value = int.Parse(bet_Data[1].ToString());

					int doubleValue = value + value;
					Tripple700[i] = key + "-" + doubleValue;
				}
			}

			if (Tripple800.Count > 0 && selected_Tripple_TopNo != "800")
			{
				for (int i = 0; i < Tripple800.Count; i++)
				{
					string[] bet_Data = Tripple800[i].Split('-');
					string key = bet_Data[0].ToString();
					int value = int.Parse(bet_Data[1].ToString());

					int doubleValue = value + value;
					Tripple800[i] = key + "-" + doubleValue;
				}
			}
			if (Tripple900.Count > 0 && selected_Tripple_TopNo != "900")
			{
				for (int i = 0; i < Tripple900.Count; i++)
				{
					string[] bet_Data = Tripple900[i].Split('-');
					string key = bet_Data[0].ToString();
					int value = int.Parse(bet_Data[1].ToString());

					int doubleValue = value + value;
					Tripple900[i] = key + "-" + doubleValue;
				}
			}
        }
	}

	private void BTN_BET()
	{
		BET_SEND();
	}

	private void BTN_REBET()
	{
		// Puts the last sent bet back on the board. It checks the balance text, zeroes the win,
		// empties the current lists and copies every LAST_BET list into them, then totals and
		// paints. Amounts are added to whatever the played text already shows.
		if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
		{
			TotalWin_Chips = 0;
			Board_TEXT_DATA_SET();
			CLEAR_SELECTED_BET_FROM_ALL_LIST();
			/// REPEAT LAST BET

			///SET LAST BET IN CURRENT BUFFER FOR REBETING...

			///LAST_BET_SET_SINGLE_0_9

			for (int i = 0; i < LAST_BET_Single0To9.Count; i++)
			{
				Single0To9.Add(LAST_BET_Single0To9[i]);
			}

			///LAST_BET_SET_DOUBLE0_99

			for (int i = 0; i < LAST_BET_Double00To99.Count; i++)
			{
				Double00To99.Add(LAST_BET_Double00To99[i]);


			}

			////LAST_BET_SET_TRIPPLE_000
			
			for (int i = 0; i < LAST_BET_Tripple000.Count; i++)
			{
				Tripple000.Add(LAST_BET_Tripple000[i]);

				
			}
			////LAST_BET_SET_TRIPPLE_100
			
			for (int i = 0; i < LAST_BET_Tripple100.Count; i++)
			{
				Tripple100.Add(LAST_BET_Tripple100[i]);

				
			}
			////LAST_BET_SET_TRIPPLE_200
			
			for (int i = 0; i < LAST_BET_Tripple200.Count; i++)
			{
				Tripple200.Add(LAST_BET_Tripple200[i]);

				
			}
			////LAST_BET_SET_TRIPPLE_300
			
			for (int i = 0; i < LAST_BET_Tripple300.Count; i++)
			{
				Tripple300.Add(LAST_BET_Tripple300[i]);

				
			}
			////LAST_BET_SET_TRIPPLE_400
			
			for (int i = 0; i < LAST_BET_Tripple400.Count; i++)
			{
				Tripple400.Add(LAST_BET_Tripple400[i]);

				
			}

			////LAST_BET_SET_TRIPPLE_500

			for (int i = 0; i < LAST_BET_Tripple500.Count; i++)
			{
				Tripple500.Add(LAST_BET_Tripple500[i]);

				
			}

			////LAST_BET_SET_TRIPPLE_600

			for (int i = 0; i < LAST_BET_Tripple600.Count; i++)
			{
				Tripple600.Add(LAST_BET_Tripple600[i]);

				
			}

			////LAST_BET_SET_TRIPPLE_700

			for (int i = 0; i < LAST_BET_Tripple700.Count; i++)
			{
				Tripple700.Add(LAST_BET_Tripple700[i]);

				
			}

			////LAST_BET_SET_TRIPPLE_800

			for (int i = 0; i < LAST_BET_Tripple800.Count; i++)
			{
				Tripple800.Add(LAST_BET_Tripple800[i]);

				
			}

			////LAST_BET_SET_TRIPPLE_900

			for (int i = 0; i < LAST_BET_Tripple900.Count; i++)
			{
				Tripple900.Add(LAST_BET_Tripple900[i]);

				
			}

			// Adds all triple amounts to the played text and paints the selected group; the single
			// and double boxes follow below.
			CHECK_AND_SET_ALREDY_CLICKET_BOX_REBET();


			///CONTROLE TRIPPLE MAIN 9 BUTTOM BOX ONLY FOR REBET.

			for (int i = 0; i < SingleBoxHenlder.Inst._SingleBoxList.Count; i++)
			{
				// Single boxes matched by number text get the amount shown and added to the played
				// total. Because of the appended newline, each box is counted once even if a key
				// repeats; for example, "0" plus "7-10" gives "10".
				if (SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().BoxType.Equals("SNO"))
				{
					for (int j = 0; j < LAST_BET_Single0To9.Count; j++)
					{
						string[] bet_Data = LAST_BET_Single0To9[j].Split('-');
						string key = bet_Data[0].ToString();
						string value = bet_Data[1].ToString();
						if (SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text.Equals(key))
						{

							SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text = SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text + "\n";
							SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().Txt_MyBet.text = value.ToString();
							SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");

							SingleBoxHenlder.Inst._SingleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.color = Color.white;
							TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value.ToString())).ToString();
						}
					}
				}
			}

			///CONTROLE TRIPPLE MAIN 88 BUTTOM BOX ONLY FOR REBET

			for (int i = 0; i < DoubleBoxHendler.Inst._DoubleBoxList.Count; i++)
			{
				// Same match, paint and add for the two-digit boxes, e.g. "72-15" adds 15 to the
				// played total.
				if (DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().BoxType.Equals("SNO"))
				{
					for (int j = 0; j < LAST_BET_Double00To99.Count; j++)
					{
						string[] bet_Data = LAST_BET_Double00To99[j].Split('-');
						string key = bet_Data[0].ToString();
						string value = bet_Data[1].ToString();

						if (DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text.Equals(key))
						{
							DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text = DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text + "\n";
							DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().Txt_MyBet.text = value.ToString();
							DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");

							DoubleBoxHendler.Inst._DoubleBoxList[i].GetComponent<NumberBox_Hendler>().TxtMyBox_Number.color = Color.white;
							TxtPlayChips.text = (int.Parse(TxtPlayChips.text) + int.Parse(value.ToString())).ToString();
						}
					}
				}
			}
		}

	

		
    }

    private void BTN_CLEAR()
    {
		CLICK_CLEAR();
    }

    private void BTN_CLOSE()
    {
        // Shows the loader, sends the close-game event and clears the event system's number.
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_CLOSE_GAME());
        EventSetup.Inst.EVENT_SYSTEM_NUMBER_CLEAR();

    }

    public void CLEAR_SELECTED_BET_FROM_ALL_LIST()
    {
        // Empties only this round's lists; the LAST_BET copies and the box visuals are not
        // changed.
        Single0To9.Clear();
        Double00To99.Clear();
        Tripple000.Clear();
        Tripple100.Clear();
        Tripple200.Clear();
        Tripple300.Clear();
        Tripple400.Clear();
        Tripple500.Clear();
        Tripple600.Clear();
        Tripple700.Clear();
        Tripple800.Clear();
        Tripple900.Clear();
	}
	#endregion
}
