/*
 * Takes every JSON message that SocketHandler.OnSocketResponse raises and hands it to whichever
 * screen or game manager owns it, keyed on the event name in the "en" field. The component
 * subscribes while it is enabled and publishes itself through the static Inst set in Awake. Most
 * cases first parse an "err" flag from the envelope. On error they show CommenMSG with the
 * server's "msg"; otherwise they pass "data" to a scene singleton such as a game manager, its info
 * panel, a history strip or PrintingManager, and often stop PreeLoader. Game events come in
 * families that share a prefix and repeat the same suffixes (GAME_INFO, INIT_GAME, TIMER_START,
 * PLACE_BET, START_SPIN, WINNER_DECLARE, WIN, LOSE or LOSS, CANCEL_BET, CLOSE_GAME, GAME_HISTORY,
 * REPORT, CLAIM, ALL_CLAIM). State shared across scenes sits in GS.Inst (user data, Rejoin,
 * LastScene_name, Print_V) and in flags such as BetPlaced and Take on each manager.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour that dispatches socket replies. It keeps no state of its own beyond the static
/// Inst, so any number of events can arrive in any order; each call only reads the message and
/// writes into other singletons.
/// </summary>
public class SocketEventReceiver : MonoBehaviour
{
    /// <summary>
    /// Static handle to the receiver, assigned in Awake. If more than one instance wakes, the one
    /// that woke last is what Inst points to.
    /// </summary>
    public static SocketEventReceiver Inst;
    /// <summary>
    /// Publishes this instance through Inst as soon as the object is created, before OnEnable
    /// subscribes to socket events.
    /// </summary>
    private void Awake()
    {
        Inst = this;
    }

    /// <summary>
    /// Subscribes ReceiveData to the static socket event whenever the component becomes active. The
    /// pairing with OnDisable keeps exactly one subscription per enabled instance, so the same
    /// message is not handled twice by one receiver.
    /// </summary>
    private void OnEnable()=>SocketHandler.OnSocketResponse += ReceiveData;
    
    
    /// <summary>
    /// Removes the subscription when the component or its GameObject is disabled or destroyed.
    /// Without it, the static event would keep a reference to this object and call into it after
    /// its scene is gone.
    /// </summary>
    private void OnDisable()=>SocketHandler.OnSocketResponse -= ReceiveData;


     /// <summary>
     /// Entry point for every socket reply. It reads the envelope fields "en", "data" and, per
     /// case, "err", "msg", "flag" or "errcode", then runs one switch case. Most cases end in a
     /// call to a scene singleton's Inst, so the matching scene object has to be loaded for its
     /// events. An exception thrown by a Parse call stops the rest of the case.
     /// </summary>
     internal void ReceiveData(JSONObject e)
    {
        // JSONObject.ToString returns the JSON text of the field, so a string value comes back
        // wrapped in double quotes. Trimming '"' turns a field such as "\"hb\"" into the plain
        // name hb that the case labels match.
        string responseEvent = e.GetField("en").ToString().Trim('"');
        // The payload object is fetched once for all cases. Envelope-only cases such as hb and OSR
        // never read it.
        JSONObject data = e.GetField("data");


        // Logs every incoming event name, including names that no case handles.
        Debug.Log("event name-----" + responseEvent);
        // Exact, case-sensitive string match on the event name. There is no default branch, so an
        // event name with no case is logged above and otherwise ignored.
        switch (responseEvent) {
            
            // Login reply: it either reports the login error or loads the user profile into
            // GS.Inst and moves to the Home scene.
            case "AppLunchDetails":
                
                    // The err text is trimmed with the configured characters and given to
                    // bool.Parse, which accepts "true" or "false" in any letter case. Any other
                    // text throws FormatException, and nothing further in this case runs. The same
                    // parse pattern guards most cases below.
                    if(bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                        {
                        // The loader is stopped before the message is shown, so the spinner does
                        // not stay over the error on a failed login.
                        PreeLoader.Inst.Stop_Loader();
                        CommenMSG.Inst.MSG("LOGIN", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }else
                        {
                     // Rejoin comes from the payload and stays in GS.Inst for later screens to
                     // read.
                     GS.Inst.Rejoin = bool.Parse(data.GetField("rejoin").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                     // The server id, display name and balances that follow all overwrite fields
                     // of the shared GS.Inst._userData.
                     GS.Inst._userData.Id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                     GS.Inst._userData.Name = data.GetField("user_name").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                     // double.Parse uses the current culture. A value such as "100.5" parses as
                     // expected under a culture whose decimal separator is '.', but may fail or
                     // misread elsewhere.
                     GS.Inst._userData.TotalChips = double.Parse(data.GetField("chips").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                     GS.Inst._userData.WonChips = double.Parse(data.GetField("game_winning").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                     // TotalChips is stored as chips plus game_winning. For example, chips 100 and
                     // game_winning 25 give TotalChips 125 and WonChips 25. The UPDATED_WALLET
                     // case does not add the two values together.
                     GS.Inst._userData.TotalChips = GS.Inst._userData.TotalChips + GS.Inst._userData.WonChips;
                     // Table id from the payload, trimmed like the other string fields.
                     GS.Inst._userData.CurrentTableId = data.GetField("table_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                        

                        // A stored Last_Login_User that holds the literal text "null" counts as no
                        // previous user, so that case also falls to the else branch below.
                        if (PlayerPrefs.HasKey("Last_Login_User") && PlayerPrefs.GetString("Last_Login_User") != "null")
                        {
                            // When the name differs from the stored one, every saved preference is
                            // wiped before the credentials are written again. Values saved by
                            // other screens are lost on a change of account.
                            if (PlayerPrefs.GetString("Last_Login_User") != GS.Inst._userData.Name)
                            {
                                // DeleteAll also removes Last_Login_User itself. The next login
                                // will therefore take the else branch and store the current name.
                                PlayerPrefs.DeleteAll();
                                // UID and UPASS are not read from this response. They carry
                                // whatever _userData already held when the reply arrived, so they
                                // must have been set before the login request.
                                PlayerPrefs.SetString("username", GS.Inst._userData.UID);
                                PlayerPrefs.SetString("userpass", GS.Inst._userData.UPASS);
                            }
                        }
                        else
                        {
                            // First login on this device, or a device with no real stored user:
                            // the current name becomes Last_Login_User and the credentials are
                            // saved with it.
                            PlayerPrefs.SetString("Last_Login_User", GS.Inst._userData.Name);
                            PlayerPrefs.SetString("username", GS.Inst._userData.UID);
                            PlayerPrefs.SetString("userpass", GS.Inst._userData.UPASS);
                        }
                        // Both values of Rejoin load the Home scene by name. The flag only matters
                        // to code that reads GS.Inst.Rejoin after the load.
                        if (GS.Inst.Rejoin)
                        {
                            SceneManager.LoadScene("Home");
                        }
                        else
                        {
                            
                            SceneManager.LoadScene("Home");
                        }
                    }
                
                break;
            // Heartbeat reply. It marks the connection as running and records that the pong
            // arrived. SocketHandler can compare isPongReceived against its own timing. The
            // payload is not read.
            case "hb":
               
                    SocketHandler.Inst._socketState = SocketState.Running;
                    SocketHandler.Inst.isPongReceived = true;
                        
                break;
            
            // Another session has logged into the same account. The message is raised first, then
            // the socket state is set to Close without a disconnect call here, and then the Login
            // scene is loaded by name.
            case "OSR":

                    CommenMSG.Inst.MSG("MULTIPLE LOGIN", "Other user login same account...!");
                    SocketHandler.Inst._socketState = SocketState.Close;
                    SceneManager.LoadScene("Login");
                
                    
                break;
            
            // Password change reply. It closes the change-password screen owned by whichever
            // manager fits the active scene, and there is no err check.
            case "ResetPassword":
                
                     // In the SpinToWin scene the screen belongs to Spintowin_Manager; in every
                     // other scene it is assumed to belong to HomeHendler, whose Inst must then be
                     // set.
                     if (SceneManager.GetActiveScene().name == "SpinToWin")
                         Spintowin_Manager.Inst.Close_Changepass_SC();
                     else
                         HomeHendler.Inst.Close_Changepass_SC();
                     PreeLoader.Inst.Stop_Loader();
                    // The confirmation text is taken from data.message, not from the envelope's
                    // msg field used in error cases.
                    CommenMSG.Inst.MSG("PASSWORD RESET", data.GetField("message").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                
                break;
            
            // History reply for the home screen. It makes sure the History panel is open and then
            // fills it.
            case "GAME_HISTORY":
                
                    // GameObject.Find returns only active objects, so the History object has to
                    // exist and be active. An x scale of 0 or less is read as the panel being
                    // closed.
                    if (GameObject.Find("History").gameObject.transform.localScale.x <= 0f)
                    {
                        // Opens the panel through GS.Inst.iTween_Open only when it is closed, so a
                        // repeated reply does not replay the opening on an open panel.
                        GS.Inst.iTween_Open(GameObject.Find("History").gameObject);
                    }

                    // The payload is filled in whether the panel was just opened or was already
                    // open.
                    HomeHendler.Inst.SET_HOME_HISTORY_DATA(data);
                    
                break;
            
            // Withdrawal form data. On error only the message is shown. On success
            // Withdraw_Hendler takes the payload; no loader is stopped in either branch.
            case "WITHDRAW_DETAILS":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("DETAILS ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Withdraw_Hendler.Inst.SET_DATA(data);
                    }
                    
                break;
            
            // Result of a withdrawal request. There is no payload handling: success shows a fixed
            // confirmation and error shows the server's message.
            case "PLACE_WITHDRAW_REQUEST":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REQUEST ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        CommenMSG.Inst.MSG("WITHDRAW REQUEST", "Your request successfully Send...");
                    }
                    
                break;
            
            // Cancel reply. Unlike its neighbours it reads the "flag" field, and a true value
            // takes the error branch with the server's msg.
            case "CANCEL_WITHDRAW_REQUEST":
                
                    if (bool.Parse(e.GetField("flag").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REQUEST ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        // On success the listed withdrawal cells are cleared first, so the list
                        // starts empty until the fresh data arrives.
                        Withdraw_Hendler.Inst.DE_cells();
                        CommenMSG.Inst.MSG("REQUEST CANCEL", "Your request canceled successfully...");
                        // Asks the server again for the transaction list. The reply comes back as
                        // the TRANSACTIONS event below, which repopulates the list through
                        // SET_TRANSECTION_LIST.
                        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRANSACTIONS());
                    }
  
                break;
            
            // Transaction list reply, also produced by the cancel flow above. The payload goes to
            // Withdraw_Hendler only when err is false.
            case "TRANSACTIONS":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TRANSECTION LIST ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Withdraw_Hendler.Inst.SET_TRANSECTION_LIST(data);
                        
                    }
                  
                break;
            
            // Block notice for the user. The decision rests on data.is_block, not on err, and a
            // false value does nothing at all.
            case "USER_BLOCK":
                
                    if (bool.Parse(data.GetField("is_block").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        // The active scene decides whether to leave it. On Login only the message
                        // is shown.
                        Scene currentScene = SceneManager.GetActiveScene();
                        
                        if (currentScene.name == "Login")
                        {
                            CommenMSG.Inst.MSG("USER BLOCK", data.GetField("message").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                        }
                        else
                        {
                            CommenMSG.Inst.MSG("USER BLOCK", data.GetField("message").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                            // In any other scene the message is shown and the scene at build index
                            // 1 is loaded.
                            SceneManager.LoadScene(1);
                        }
                        
                    }
                break;
            
            // Balance push from the server. It updates GS.Inst and then asks the manager of the
            // active scene to redraw its balance display.
            case "UPDATED_WALLET":
                
                    // Both fields are overwritten here without the sum used at login. For example,
                    // chips 80 and game_winning 20 leave TotalChips 80 and WonChips 20.
                    GS.Inst._userData.TotalChips = double.Parse(data.GetField("chips").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    GS.Inst._userData.WonChips = double.Parse(data.GetField("game_winning").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    
                    
                    // The chain below matches exact scene names. A scene that is not listed, such
                    // as Login, gets the GS.Inst update with no redraw.
                    Scene currentScene1 = SceneManager.GetActiveScene();

                    if (currentScene1.name == "16LuckyCards")
                    {
                        Lucky16_Manager.Inst.Board_DATA_SET();
                    }
                    else if (currentScene1.name == "12LuckyCards" || currentScene1.name == "12LuckyCards_New")
                    {
                        Lucky12_Manager.Inst.Board_DATA_SET();
                    }
                    else if (currentScene1.name == "12LuckyCards_Coupen")
                    {
                        Lucky12_Coupen_Manager.Inst.Board_TEXT_DATA_SET();
                    }
                    else if (currentScene1.name == "DoubleChance")
                    {
                        DoubleChanceHendler.Inst.Board_TEXT_DATA_SET();
                    }
                    else if (currentScene1.name == "Roulate_00")
                    {
                        Roullate00_Manager.Inst.Board_DATA_SET();
                    }
                    else if (currentScene1.name == "Roulate_0")
                    {
                        // Roullate_0_Manager redraws through Board_DATA rather than
                        // Board_DATA_SET.
                        Roullate_0_Manager.Inst.Board_DATA();
                    }
                    else if (currentScene1.name == "Roulate_Mini")
                    {
                        Roullate_Mini_Manager.Inst.Board_DATA_SET();
                    }
                    else if (currentScene1.name == "SpinToWin")
                    {
                        Spintowin_Manager.Inst.Board_TEXT_DATA_SET();
                    }
                    else if (currentScene1.name == "SpinToWin_Coupen")
                    {
                        Spintowin_Manager_Coupen.Inst.Board_TEXT_DATA_SET();
                    }
                    else if (currentScene1.name == "SpinToWin_Grand")
                    {
                        Spintowin_Manager_Grand.Inst.Board_TEXT_DATA_SET();
                    }
                    else if (currentScene1.name == "FunTarget" || currentScene1.name == "FunTarget_New" ||
                             currentScene1.name == "FunTarget_Three")
                    {
                        Fun_Manager.Inst.Board_DATA_SET();
                    }
                    else if (currentScene1.name == "UndeBahar")
                    {
                        UB_Manager.Inst.Board_DATA_SET();
                    }
                    else if (currentScene1.name == "European_Roullate")
                    {
                        EU_Manager.Inst.Board_DATA_SET();
                    }
                    else if (currentScene1.name == "Sorat")
                    {
                        Sorat_Manager.Inst.Board_DATA_SET();
                    }
                    else if (currentScene1.name == "Home")
                    {
                        HomeHendler.Inst.UPDATE_DASHBOARD_BALANCH();
                    }

                break;
            
            // Snapshot of the 16-card game sent on joining. LastScene_name is recorded before the
            // data goes to the manager.
            case "LUCKY_CARD_GAME_INFO":
                    GS.Inst.LastScene_name = "16LuckyCards";
                    
                    Lucky16_Manager.Inst.JOIN_OLD_GAME(data);
                break;
            
            // New round for the 16-card game. The whole payload is handed to START_NEW_ROUND.
            case "LUCKY_CARD_INIT_GAME":
                    Lucky16_Manager.Inst.START_NEW_ROUND(data);
                break;
            
            // The admin text is set to a fixed string before the main timer starts from the
            // payload.
            case "LUCKY_CARD_GAME_TIMER_START":
                    Lucky16_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Lucky16_Manager.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet placement result for the 16-card game. On success the admin text is updated, and
            // a ticket is printed only when GS.Inst.Print_V is true.
            case "LUCKY_CARD_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Lucky16_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                        if (GS.Inst.Print_V)
                        {
                            // PrintingManager.Instance is used here, not an Inst field. The whole
                            // bet payload is passed to build the ticket.
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                    
                break;
            
            // Repeat-bet reply. Only the error branch does anything; a successful repeat leaves
            // the UI to other events.
            case "LUCKY_CARD_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                break;
            
            // Spin start, winner screen and win celebration for the 16-card game are forwarded
            // unchanged to Lucky16_Manager in the next three cases.
            case "LUCKY_CARD_START_SPIN":
                    Lucky16_Manager.Inst.START_SPIN(data);
                break;
            
            case "LUCKY_CARD_WINNER_DECLARE":
                    Lucky16_Manager.Inst.WINNING_SCREEN(data);
                break;
            
            case "LUCKY_CARD_WIN":
                   Lucky16_Manager.Inst.CONGO_WINNING(data);
                break;
            
            
            // Loss notice. It only clears Take on Lucky16_Manager; balances and texts are left as
            // they are.
            case "LUCKY_CARD_LOSE":
                
                    Lucky16_Manager.Inst.Take = false;
                    
                break;
            
            // Cancel reply for the 16-card game. The loader is stopped before err is read, so it
            // stops in both branches.
            case "LUCKY_CARD_16_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        // On success the game history is reloaded through the info panel's
                        // CLICK_GAME_HISTORY.
                        Lucky16_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                    
                break;
            
            
            // Leave-game reply. On success the scene at build index 2 is loaded; on error the
            // player stays in the game.
            case "LUCKY_CARD_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                      SceneManager.LoadScene(2);
                    }
                    
                break;
            
            // History list for the 16-card game. It fills the info panel only when game_lists has
            // entries.
            case "LUCKY_CARD_16_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        // An empty game_lists only stops the loader, so rows already on the panel
                        // stay. On the non-empty path this case leaves the loader running and
                        // calls GAME_HISTORY_DATA_SET.
                        if (data.GetField("game_lists").Count>0)
                        {
                          Lucky16_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }

                    }
                break;
            // Report reply. It follows the same empty or non-empty split as the history case,
            // feeding GAME_REPORT_DATA_SET instead.
            case "LUCKY_CARD_16_REPORT":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                      if (data.GetField("game_lists").Count>0)
                      {
                       Lucky16_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                      }
                      else
                      {
                        PreeLoader.Inst.Stop_Loader();
                      }
                    }
                break;
            
            
            // Claim reply for a 16-card ticket. On success it shows the win amount, clears
            // BetPlaced and Take, reloads history, updates the card history strip and resets the
            // two chip texts.
            case "LUCKY_CARD_16_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        // The win amount goes to the popup as the trimmed string, so no number
                        // parsing happens here.
                        Luky16_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount")
                            .ToString().Trim(Casino_Config.Inst.trim_char_arry));
                        Lucky16_Manager.Inst.BetPlaced = false;
                        Lucky16_Manager.Inst.Take = false;
                        
                        Lucky16_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                        
                        // The full payload is passed to the card history strip, which reads
                        // last_win_cards itself.
                        Lucky16_CardHistoryManager.Inst.SET_HISTO(data);
                        
                        // Takes entry 9 (the tenth) of last_win_cards and keeps the text before
                        // the first '|'. For example "5|x" gives "5", and text without '|' is kept
                        // whole. The list needs at least ten entries.
                        string key_win = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
                        
                        // The win and play texts are reset after the history calls, so the board
                        // shows zero for the next round.
                        Lucky16_Manager.Inst.TxtWinChips.text = "WIN : ₹ 0";
                        Lucky16_Manager.Inst.TxtPlayChips.text = "0";
                    }
                break;
            
            // Claim-all reply. On success only the history is reloaded; BetPlaced and Take are not
            // touched.
            case "LUCKY_CARD_16_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Lucky16_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                    
                break;
            
            
            // TRIPLE events drive DoubleChanceHendler. This join snapshot records DoubleChance as
            // the last scene.
            case "TRIPLE_GAME_INFO":
                    GS.Inst.LastScene_name = "DoubleChance";
                    
                    DoubleChanceHendler.Inst.JOIN_OLD_GAME(data);
                break;
            
            // Spin start and new round for the triple game go straight to DoubleChanceHendler; the
            // timer case between them also sets the admin text.
            case "TRIPLE_START_SPIN":
                    DoubleChanceHendler.Inst.START_SPIN(data);
                break;
            
            case "TRIPLE_GAME_TIMER_START":
                    DoubleChanceHendler.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    DoubleChanceHendler.Inst.START_MAIN_TIMER(data);
                break;
            
            case "TRIPLE_INIT_GAME":
                    DoubleChanceHendler.Inst.START_NEW_ROUND(data);
                break;
            
            // Leave reply for the triple game. It loads build index 2 on success, matching the
            // other games.
            case "TRIPLE_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        SceneManager.LoadScene(2);
                    }
                    
                break;
            
            // The winner screen and win celebration pass the payload unchanged.
            case "TRIPLE_WINNER_DECLARE":
                
                    DoubleChanceHendler.Inst.WINNING_SCREEN(data);
                break;
            
            case "TRIPLE_WIN":
                
                    DoubleChanceHendler.Inst.CONGO_WINNING(data);
                break;
            
            // Loss notice for the triple game. It clears Take only.
            case "TRIPLE_LOSE":
                
                        DoubleChanceHendler.Inst.Take = false;
                break;
            
            // Bet result for the triple game. It prints the ticket only when Print_V is true.
            case "TRIPLE_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        DoubleChanceHendler.Inst.TxtAdminText.text = "Bet successfully placed";
                         
                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                   
                break;
            
            // Cancel reply for the triple game. Unlike most games, success shows a fixed
            // confirmation instead of reloading history.
            case "TRIPLE_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("CANCEL BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        CommenMSG.Inst.MSG("CANCEL BET","Bet cancel successfully");
                    }
                    
                break;
            
            // Claim reply for the triple game. Besides the popup and flag reset, it copies the bet
            // and win totals into the manager and redraws the board.
            case "TRIPLE_CLAIM":
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Tripple_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount")
                            .ToString().Trim(Casino_Config.Inst.trim_char_arry));
                        DoubleChanceHendler.Inst.BetPlaced = false;
                        DoubleChanceHendler.Inst.Take = false;
                        
                        Tripple_GameInfoManager.Inst.CLICK_GAME_HISTORY();
                        
                       // The raw last_win_cards array is passed here, not the whole payload as the
                       // other games pass to their history strips.
                       Tripple_WinHistoryManager.Inst.Playing_History_SET(data.GetField("last_win_cards"));
                        // Both totals are parsed as doubles. For example total_bet_amount "50" and
                        // total_win_amount "120" set TotalPlay_Chips 50 and TotalWin_Chips 120
                        // before the board redraw reads them.
                        DoubleChanceHendler.Inst.TotalPlay_Chips =
                            double.Parse(data.GetField("total_bet_amount").ToString()
                                .Trim(Casino_Config.Inst.trim_char_arry));
                        DoubleChanceHendler.Inst.TotalWin_Chips = double.Parse(data.GetField("total_win_amount")
                            .ToString().Trim(Casino_Config.Inst.trim_char_arry));
                        // The board text is drawn from the new totals first. The spun value is
                        // then shown, and only after that are the two text fields overwritten.
                        DoubleChanceHendler.Inst.Board_TEXT_DATA_SET();
                        DoubleChanceHendler.Inst.SHOW_SPINED_VALUE();
                        // These two assignments come after Board_TEXT_DATA_SET, so whatever that
                        // call wrote into TxtWinChips and TxtPlayChips is replaced with "WIN:0"
                        // and "0".
                        DoubleChanceHendler.Inst.TxtWinChips.text = "WIN:0";
                        DoubleChanceHendler.Inst.TxtPlayChips.text = "0";
                        
                    }
                break;
            
            // History for the triple game. Entries fill Tripple_GameInfoManager; an empty list
            // only stops the loader.
            case "TRIPLE_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        
                        if (data.GetField("game_lists").Count>0)
                        {
                            Tripple_GameInfoManager.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            
            
            // Report for the triple game, with the same empty-list rule feeding
            // GAME_REPORT_DATA_SET.
            case "TRIPLE_REPORT":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        
                        if (data.GetField("game_lists").Count>0)
                        {
                            Tripple_GameInfoManager.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            
            
            // Claim-all for the triple game. The loader stops first, and on success the history is
            // reloaded.
            case "TRIPLE_ALL_CLAIM":
                    PreeLoader.Inst.Stop_Loader();
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Tripple_GameInfoManager.Inst.CLICK_GAME_HISTORY();
                    }
                break;


            // First 12-card variant. Its join snapshot records 12LuckyCards as the last scene, and
            // the events go to Lucky12_Manager.
            case "LUCKY_CARD_12_ONE_GAME_INFO":
                
                    GS.Inst.LastScene_name = "12LuckyCards";
                    
                    Lucky12_Manager.Inst.JOIN_OLD_GAME(data);
                break;
            
            // The new round and main timer for this variant follow the same pattern as the 16-card
            // game.
            case "LUCKY_CARD_12_ONE_INIT_GAME":
                    Lucky12_Manager.Inst.START_NEW_ROUND(data);
                break;
            
            case "LUCKY_CARD_12_ONE_GAME_TIMER_START":
                    Lucky12_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Lucky12_Manager.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result. The success branch prints only when Print_V is set.
            case "LUCKY_CARD_12_ONE_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Lucky12_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                    
                break;
            
            // Repeat bet: only errors are shown.
            case "LUCKY_CARD_12_ONE_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                break;
            
            
            // The spin, winner declaration and win celebration for this variant go straight to
            // Lucky12_Manager.
            case "LUCKY_CARD_12_ONE_START_SPIN":
                
                    Lucky12_Manager.Inst.START_SPIN(data);
                break;
            case "LUCKY_CARD_12_ONE_WINNER_DECLARE":
                    Lucky12_Manager.Inst.WINNING_SCREEN(data);
                break;
            
            case "LUCKY_CARD_12_ONE_WIN":
                    Lucky12_Manager.Inst.CONGO_WINNING(data);
                break;
            
            // The loss notice for this variant does nothing, so Take on Lucky12_Manager is not
            // cleared here.
            case "LUCKY_CARD_12_ONE_LOSE":
                
                break;
            
            // Cancel reply. The loader stops in both branches, and success reloads history through
            // Lucky12_GameInfo_Manager.
            case "LUCKY_CARD_12_ONE_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                    
                break;
            
            
            // Leave reply. Success loads build index 2.
            case "LUCKY_CARD_12_ONE_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                       SceneManager.LoadScene(2);
                    }
                    
                break;
            
            
            // History for this variant. A non-empty game_lists fills the panel; an empty one only
            // stops the loader.
            case "LUCKY_CARD_12_ONE_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Lucky12_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            // Report for this variant, with the same split on the length of game_lists.
            case "LUCKY_CARD_12_ONE_REPORT":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Lucky12_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            
            
            // Claim reply. On success it opens the popup with the trimmed win amount and reloads
            // history. BetPlaced and Take on Lucky12_Manager are left as they are.
            case "LUCKY_CARD_12_ONE_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Luky12_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount").ToString()
                            .Trim(Casino_Config.Inst.trim_char_arry));
                        
                        Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                break;
            
            
            // Claim-all reply for this variant. The loader stops first, and success reloads
            // history.
            case "LUCKY_CARD_12_ONE_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                    
                break;
            
            
            // Roulette family handled by Roullate00_Manager. The join snapshot records Roulate_00
            // as the last scene.
            case "ROULETTE_GAME_INFO":
                
                    GS.Inst.LastScene_name = "Roulate_00";
                    
                    Roullate00_Manager.Inst.JOIN_OLD_GAME(data);
                break;
            
            // The new round and the timer start both hand the payload to Roullate00_Manager, and
            // the timer case sets the admin text first.
            case "ROULETTE_INIT_GAME":
                
                    Roullate00_Manager.Inst.START_NEW_ROUND(data);
                break;
            
            case "ROULETTE_GAME_TIMER_START":
                
                    Roullate00_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Roullate00_Manager.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result for this roulette. It prints the ticket only when Print_V is true.
            case "ROULETTE_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Roullate00_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                    
                break;
            
            // Repeat bet: the error message only.
            case "ROULETTE_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    
                break;
            
            
            // Spin start is forwarded unchanged.
            case "ROULETTE_START_SPIN":
                
                    Roullate00_Manager.Inst.START_SPIN(data);
                break;
            
            // When Take is false, the result ball is first moved to the Win_wheel_Number already
            // held by the manager. WINNING_SCREEN then runs in both cases with the new payload.
            case "ROULETTE_WINNER_DECLARE":
                
                    if(!Roullate00_Manager.Inst.Take)
                        Roullate00_Result_Spinner.Inst.ResultBallSwap(Roullate00_Manager.Inst.Win_wheel_Number);
                    Roullate00_Manager.Inst.WINNING_SCREEN(data);
                break;
            
            
            // The win celebration goes to Roullate00_Manager, and the loss notice in the next case
            // only clears Take.
            case "ROULETTE_WIN":
                    Roullate00_Manager.Inst.CONGO_WINNING(data);
                break;
            
            case "ROULETTE_LOSE":
                    Roullate00_Manager.Inst.Take = false;
                break;
            
            
            // Cancel reply. Success reloads history through Roullate00_GameInfo_Manager.
            case "ROULETTE_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                        
                    }else
                    {
                        Roullate00_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                    
                break;
            
            
            // Leave reply. Success loads build index 2.
            case "ROULETTE_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        SceneManager.LoadScene(2);
                    }
                    
                break;
            // History for this roulette. It checks whether the info panel is open (x scale above
            // 0) instead of counting game_lists.
            case "ROULETTE_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        // When the panel is closed, the data is dropped and only the loader stops,
                        // so a late reply does not fill a hidden panel.
                        if (Roullate00_GameInfo_Manager.Inst.transform.localScale.x > 0f)
                        {
                            Roullate00_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data); 
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            
            // Report reply. This one does use the game_lists count, so an empty report only stops
            // the loader.
            case "ROULETTE_REPORT":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Roullate00_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            
            
            // Claim reply for this roulette. On success it shows the popup, clears the flags,
            // reloads history, refreshes the number strip, moves the result ball and resets the
            // texts.
            case "ROULETTE_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Roullate00_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount")
                            .ToString().Trim(Casino_Config.Inst.trim_char_arry));
                        
                        Roullate00_Manager.Inst.BetPlaced = false;
                        Roullate00_Manager.Inst.Take = false;
                        
                        Roullate00_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                       Roullate00_NumberHistory_Manager.Inst.SET_HISTO(data);
                      
                       // Entry 9 of last_win_cards, cut at the first '|', becomes the winning
                       // number. For example "32|x" gives "32". The list needs at least ten
                       // entries.
                       string l_win_bet = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
                       
                       // The number is stored on the manager before the ball is moved. The
                       // WINNER_DECLARE case reads the same field when Take is false.
                       Roullate00_Manager.Inst.Win_wheel_Number = l_win_bet;
                       Roullate00_Result_Spinner.Inst.ResultBallSwap(l_win_bet);
                       
                        // The texts are reset to plain "0", not to the "WIN : ₹ 0" form used by
                        // some other games.
                        Roullate00_Manager.Inst.TxtWinChips.text = "0";
                        Roullate00_Manager.Inst.TxtPlayChips.text = "0";
                    }
                break;
            // Claim-all reply for this roulette. Success only reloads history.
            case "ROULETTE_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                       Roullate00_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                        
                    }
                break;
            
            
            // Roulette family handled by Roullate_0_Manager. The join snapshot records Roulate_0
            // as the last scene.
            case "ROULETTE_ZERO_GAME_INFO":
                
                    GS.Inst.LastScene_name = "Roulate_0";
                    
                    Roullate_0_Manager.Inst.JOIN_OLD_GAME(data);
                break;
            // The new round and timer start follow the same shape as the other roulettes.
            case "ROULETTE_ZERO_INIT_GAME":
                
                    Roullate_0_Manager.Inst.START_NEW_ROUND(data);
                break;
            case "ROULETTE_ZERO_GAME_TIMER_START":
                
                    Roullate_0_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Roullate_0_Manager.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result. The ticket is printed only when Print_V is true.
            case "ROULETTE_ZERO_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Roullate_0_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                    
                break;
            
            // Repeat bet: only the error message.
            case "ROULETTE_ZERO_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                break;
            
            // Spin, winner declaration and win celebration all forward the payload unchanged. This
            // family does not move a result ball on WINNER_DECLARE.
            case "ROULETTE_ZERO_START_SPIN":
                
                    Roullate_0_Manager.Inst.START_SPIN(data);
                break;
            case "ROULETTE_ZERO_WINNER_DECLARE":
                    Roullate_0_Manager.Inst.WINNING_SCREEN(data);
                break;
            
            
            case "ROULETTE_ZERO_WIN":
                    Roullate_0_Manager.Inst.CONGO_WINNING(data);
                break;
            
            // Loss notice: it clears Take only.
            case "ROULETTE_ZERO_LOSE":
                    Roullate_0_Manager.Inst.Take = false;
                break;
            
            
            // Cancel reply. Success reloads history through Roullate_0_GameInfo_Manager.
            case "ROULETTE_ZERO_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Roullate_0_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                    
                break;
            
            
            // Leave reply. Success loads build index 2.
            case "ROULETTE_ZERO_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                     SceneManager.LoadScene(2);
                    }
                    
                break;
            // History: the data fills the panel only while its x scale is above 0; otherwise the
            // loader is stopped and the data dropped.
            case "ROULETTE_ZERO_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (Roullate_0_GameInfo_Manager.Inst.transform.localScale.x > 0f)
                        {
                            Roullate_0_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data); 
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                            
                        }
                      
                    }
                break;
            // Report: an empty game_lists only stops the loader.
            case "ROULETTE_ZERO_REPORT":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Roullate_0_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
          
            
            // Claim reply for this roulette. No congratulation popup is opened; the flags are
            // cleared, history and the card strip are refreshed, the winning number is stored and
            // the texts are reset.
            case "ROULETTE_ZERO_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Roullate_0_Manager.Inst.BetPlaced = false;
                        Roullate_0_Manager.Inst.Take = false;
                        
                        Roullate_0_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                        Roullate_0_10Card_History.Inst.SET_HISTO(data);
                      // The winning number is taken from entry 9 of last_win_cards, before the
                      // first '|'. It is stored in Win_wheel_Number, but no result spinner is
                      // moved here.
                      string win_cards = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
                      Roullate_0_Manager.Inst.Win_wheel_Number = win_cards;
                      
                      Roullate_0_Manager.Inst.TxtWinChips.text = "0";
                      Roullate_0_Manager.Inst.TxtPlayChips.text = "0";
                    }
                break;
            // Claim-all reply. Unlike most families, success here also resets the win and play
            // texts to "0".
            case "ROULETTE_ZERO_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Roullate_0_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                        Roullate_0_Manager.Inst.TxtWinChips.text = "0";
                        Roullate_0_Manager.Inst.TxtPlayChips.text = "0";
                        
                    }
                break;

                // Roulette family named ZERO_3D, handled by Roullate_Mini_Manager. The join
                // snapshot records Roulate_Mini as the last scene.
                case "ROULETTE_ZERO_3D_GAME_INFO":
                
                    GS.Inst.LastScene_name = "Roulate_Mini";
                    
                    Roullate_Mini_Manager.Inst.JOIN_OLD_GAME(data);
                break;
                // The new round and timer start forward the payload; the timer case sets the admin
                // text first.
                case "ROULETTE_ZERO_3D_INIT_GAME":
                
                    Roullate_Mini_Manager.Inst.START_NEW_ROUND(data);
                break;
            case "ROULETTE_ZERO_3D_GAME_TIMER_START":
                
                    Roullate_Mini_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Roullate_Mini_Manager.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result for this family. Success updates only the admin text; there is no print
            // step here.
            case "ROULETTE_ZERO_3D_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Roullate_Mini_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                    }
                    
                break;
            
            // Repeat bet: only the error message.
            case "ROULETTE_ZERO_3D_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    
                break;

                // Spin start and winner declaration forward the payload without the ball move used
                // by Roulate_00.
                case "ROULETTE_ZERO_3D_START_SPIN":
                
                    Roullate_Mini_Manager.Inst.START_SPIN(data);
                break;
                case "ROULETTE_ZERO_3D_WINNER_DECLARE":
                    Roullate_Mini_Manager.Inst.WINNING_SCREEN(data);
                break;
            
            
            // The win celebration goes to the manager.
            case "ROULETTE_ZERO_3D_WIN":
                    Roullate_Mini_Manager.Inst.CONGO_WINNING(data);
                break;
            
            // This family's loss event ends in LOSS, not LOSE. It clears Take only.
            case "ROULETTE_ZERO_3D_LOSS":
                    Roullate_Mini_Manager.Inst.Take = false;
                break;
            
            
            // Cancel reply. Success reloads history through Roullate_Mini_GameInfo_Manager.
            case "ROULETTE_ZERO_3D_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Roullate_Mini_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                    
                break;
            
            
            // Leave reply. Success loads build index 2.
            case "ROULETTE_ZERO_3D_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                      SceneManager.LoadScene(2);
                    }
                    
                break;
            // History: the data is applied only while the panel's x scale is above 0.
            case "ROULETTE_ZERO_3D_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (Roullate_Mini_GameInfo_Manager.Inst.transform.localScale.x > 0f)
                        {
                            Roullate_Mini_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data); 
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            
            // Report: an empty game_lists only stops the loader.
            case "ROULETTE_ZERO_3D_REPORT":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                           Roullate_Mini_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data) ;
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            
            
            // Claim reply. No popup is opened; it clears the flags, reloads history, refreshes the
            // card strip, then stores the winning number and moves the result ball through
            // Roullate_Mini_ResultSpinner.
            case "ROULETTE_ZERO_3D_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Roullate_Mini_Manager.Inst.BetPlaced = false;
                        Roullate_Mini_Manager.Inst.Take = false;
                        
                       Roullate_Mini_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                       Roullate_Mini_10CardHiistory.Inst.SET_HISTO(data);
                       
                      // Entry 9 of last_win_cards, text before the first '|'. For example "0|x"
                      // gives "0". The list needs at least ten entries.
                      string win_cards = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
                      Roullate_Mini_Manager.Inst.Win_wheel_Number = win_cards;
                      Roullate_Mini_ResultSpinner.Inst.ResultBallSwap(win_cards);

                      // The win text uses the "WIN : ₹ 0" form, while the play text is reset to
                      // "0".
                      Roullate_Mini_Manager.Inst.TxtWinChips.text = "WIN : ₹ 0";
                      Roullate_Mini_Manager.Inst.TxtPlayChips.text = "0";
                      
                      
                    }
                break;
            // Claim-all reply. Success only reloads history.
            case "ROULETTE_ZERO_3D_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                       Roullate_Mini_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                break;

                // European roulette family, handled by EU_Manager. The join snapshot records
                // European_Roullate as the last scene.
                case "ROULETTE_EUROPEAN_GAME_INFO":
                
                    GS.Inst.LastScene_name = "European_Roullate";
                    
                    EU_Manager.Inst.JOIN_OLD_GAME(data);
                break;
                // The new round and timer start forward the payload.
                case "ROULETTE_EUROPEAN_INIT_GAME":
                
                    EU_Manager.Inst.START_NEW_ROUND(data);
                break;
            case "ROULETTE_EUROPEAN_GAME_TIMER_START":
                
                    EU_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    EU_Manager.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result. As with ZERO_3D, success only updates the admin text and nothing is
            // printed.
            case "ROULETTE_EUROPEAN_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        EU_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                    }
                    
                break;
            
            // Repeat bet: the error message only.
            case "ROULETTE_EUROPEAN_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                break;

                // Spin start, winner declaration and the win celebration in the next case are
                // forwarded to EU_Manager unchanged.
                case "ROULETTE_EUROPEAN_START_SPIN":
                
                    EU_Manager.Inst.START_SPIN(data);
                break;
                case "ROULETTE_EUROPEAN_WINNER_DECLARE":
                    EU_Manager.Inst.WINNING_SCREEN(data);
                break;
            
            
            case "ROULETTE_EUROPEAN_WIN":
                    EU_Manager.Inst.CONGO_WINNING(data);
                break;
            
            // The loss event (LOSS suffix) clears Take only.
            case "ROULETTE_EUROPEAN_LOSS":
                    EU_Manager.Inst.Take = false;
                break;
            
            
            // Cancel reply. Success reloads history through EU_GameInfo.
            case "ROULETTE_EUROPEAN_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        EU_GameInfo.Inst.CLICK_GAME_HISTORY();
                    }
                break;
            
            
            // Leave reply. Success loads build index 2.
            case "ROULETTE_EUROPEAN_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                     SceneManager.LoadScene(2);
                    }
                    
                break;
            // History: the data fills EU_GameInfo only while its x scale is above 0; otherwise the
            // loader is stopped.
            case "ROULETTE_EUROPEAN_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (EU_GameInfo.Inst.transform.localScale.x > 0f)
                        {
                            EU_GameInfo.Inst.GAME_HISTORY_DATA_SET(data); 
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                     
                    }
                break;
            
            // Report: an empty game_lists only stops the loader.
            case "ROULETTE_EUROPEAN_REPORT":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            EU_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                      
                    }
                break;
           
            
            // Claim reply for European roulette. It clears the flags, reloads history, refreshes
            // EU_10Card_History and resets the texts. No popup is opened and no winning number is
            // extracted here.
            case "ROULETTE_EUROPEAN_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        EU_Manager.Inst.BetPlaced = false;
                        EU_Manager.Inst.Take = false;
                        
                       EU_GameInfo.Inst.CLICK_GAME_HISTORY();
                       EU_10Card_History.Inst.SET_HISTO(data);

                      EU_Manager.Inst.TxtWinChips.text = "0";
                      EU_Manager.Inst.TxtPlayChips.text = "0";
                    }
                break;
            // Claim-all reply. On success it reloads history and also zeroes the win and play
            // texts.
            case "ROULETTE_EUROPEAN_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                       EU_GameInfo.Inst.CLICK_GAME_HISTORY();
                        EU_Manager.Inst.TxtWinChips.text = "0";
                        EU_Manager.Inst.TxtPlayChips.text = "0";
                    }
                break;

                // SINGLE_CHANCE events drive Spintowin_Manager. The join snapshot records
                // SpinToWin as the last scene.
                case "SINGLE_CHANCE_GAME_INFO":
                
                    GS.Inst.LastScene_name = "SpinToWin";
                    
                    Spintowin_Manager.Inst.JOIN_OLD_GAME(data);
                break;
                case "SINGLE_CHANCE_INIT_GAME":
                
                    Spintowin_Manager.Inst.START_NEW_ROUND(data);
                break;
            // Draw time slots are passed straight to AdvanceDraw_Hendler to open its screen. There
            // is no err check on this event.
            case "SINGLE_CHANCE_DRAW_TIME_SLOT":
                AdvanceDraw_Hendler.Inst.Open_AdvanceDraw_SC(data);
                break;
            case "SINGLE_CHANCE_GAME_TIMER_START":
                
                    Spintowin_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Spintowin_Manager.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result for this game. On error the loader is also stopped, since it may still be
            // running from the request. On success the ticket printed depends on is_advance.
            case "SINGLE_CHANCE_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        PreeLoader.Inst.Stop_Loader();
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Spintowin_Manager.Inst.TxtAdminText.text = "Bet successfully placed";

                        // When the payload has is_advance, a true value selects the advance-draw
                        // ticket layout and a false value the normal one. With no is_advance field
                        // the normal layout is used. In every path printing requires Print_V.
                        if (data.HasField("is_advance"))
                        {
                            bool isAdvance = bool.Parse(data.GetField("is_advance").ToString().Trim(Casino_Config.Inst.trim_char_arry));

                            if (GS.Inst.Print_V)
                            {
                                if (isAdvance) PrintingManager.Instance.GetTicketDataPrint_ADVANCE_DR(data);
                                else PrintingManager.Instance.GetTicketDataForPrint(data);
                            }
                        }
                        else
                        {
                            if (GS.Inst.Print_V)
                            {
                                PrintingManager.Instance.GetTicketDataForPrint(data);
                            }
                        }
                    }
                    
                break;
            
            // Ticket details reply. On success the ticket is printed without checking Print_V,
            // unlike the bet cases.
            case "SINGLE_CHANCE_SPECIFIC_INFO":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        PreeLoader.Inst.Stop_Loader();
                        
                        CommenMSG.Inst.MSG("TICKET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        PrintingManager.Instance.GetTicketDataForPrint(data);
                    }
                   
                break;
            
            // Repeat bet: only the error message.
            case "SINGLE_CHANCE_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                break;
            
            
            // Spin start and winner screen are forwarded to Spintowin_Manager.
            case "SINGLE_CHANCE_START_SPIN":
                
                    Spintowin_Manager.Inst.START_SPIN(data);
                break;
            
            case "SINGLE_CHANCE_WINNER_DECLARE":
              
                    Spintowin_Manager.Inst.WINNING_SCREEN(data);
                break;
            
            
            // The WIN and LOSS events for this game have empty cases; nothing reacts to them here.
            case "SINGLE_CHANCE_WIN":
                
                break;
            
            
            case "SINGLE_CHANCE_LOSS":
                
                break;
            
            
            // Cancel reply for this game. The loader is stopped before err is read, and the error
            // branch stops it again before the message.
            case "SINGLE_CHANCE_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        PreeLoader.Inst.Stop_Loader();
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        // When the cancel-ticket screen is open (CancelTick_SC), success confirms
                        // the cancellation and reopens that screen's ticket view. Otherwise
                        // history is reloaded through Spintowin_GameInfo.
                        if (SpinToWIn_CancelTicket.Inst.CancelTick_SC)
                        {
                            CommenMSG.Inst.MSG("TICKET CANCEL","TICKET CANCEL SUCCESSFULLY.");
                            SpinToWIn_CancelTicket.Inst.OPEN_TICKET_SCREEN();
                        }
                        else
                        {
                            Spintowin_GameInfo.Inst.CLICK_GAME_HISTORY();
                        }
                    }

                break;
            
            
            // Leave reply. Success loads build index 2.
            case "SINGLE_CHANCE_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                       SceneManager.LoadScene(2);
                    }
                    
                break;
            // History for this game. The same payload is routed to one of three screens in a fixed
            // priority.
            case "SINGLE_CHANCE_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        PreeLoader.Inst.Stop_Loader();
                        CommenMSG.Inst.MSG("HISTORY ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        // The cancel-ticket screen takes the data first when its flag is set. Next
                        // comes Spintowin_GameInfo if its x scale is above 0. Otherwise
                        // SpinToWin_Account takes it. There is no empty-list check here.
                        if (SpinToWIn_CancelTicket.Inst.CancelTick_SC)
                        {
                            SpinToWIn_CancelTicket.Inst.TICKET_HISTORY_DATA_SET(data);
                        }
                        else if (Spintowin_GameInfo.Inst.transform.localScale.x > 0f)
                        {
                            Spintowin_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        { 
                            SpinToWin_Account.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        
                    }
                break;
            // Result history reply. On success the payload goes to SpinToWin_Result, and on error
            // the loader is stopped before the message.
            case "SINGLE_CHANCE_GAME_RESULT_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        PreeLoader.Inst.Stop_Loader();
                        CommenMSG.Inst.MSG("HISTORY ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                      SpinToWin_Result.Inst.GAME_RESULT_DATA_SET(data);
                    }
                break;
            
            // Report reply for this game. The payload goes to Spintowin_GameInfo without checking
            // whether game_lists is empty.
            case "SINGLE_CHANCE_REPORT":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        PreeLoader.Inst.Stop_Loader();
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Spintowin_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                    }
                break;
           
            
            // Claim reply for this game. On success the server's status code chooses the message
            // or popup, then the game state and history are refreshed.
            case "SINGLE_CHANCE_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        PreeLoader.Inst.Stop_Loader();
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Spintowin_Manager.Inst.BetPlaced = false;
                        
                        // status must be an integer, ticket_id is kept as text, and
                        // total_win_amount must parse as a double. All three are read before the
                        // switch, so a bad value in any of them stops the case before any message
                        // is shown.
                        int status = int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                        string ticket_number = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                        double win_amount = double.Parse(data.GetField("total_win_amount")
                            .ToString().Trim(Casino_Config.Inst.trim_char_arry));
                        // Each status from 0 to 4 shows one outcome; for example status 3 opens
                        // the congratulation popup with the full payload. Any other value shows
                        // nothing, but the steps after the switch still run.
                        switch (status)
                        {
                            case 0:
                                CommenMSG.Inst.MSG("TICKET CLAIM","Ticket not available!");
                                break;
                            case 1:
                                CommenMSG.Inst.MSG("TICKET CLAIM",  "Ticket Canceled");
                                break;
                            case 2:
                                CommenMSG.Inst.MSG("TICKET CLAIM",  "Not claim");
                                break;
                            case 3:
                                Spintowin_Congratulation.Inst.OPEN_CONGRATS(data);
                                break;
                            case 4:
                                CommenMSG.Inst.MSG("TICKET CLAIM","You Loss" );
                                break;
                            default:
                     
                                break;
                        }
                        // Take is cleared after the message, whatever the status was.
                        Spintowin_Manager.Inst.Take = false;

                        Spintowin_GameInfo.Inst.CLICK_GAME_HISTORY();

                        // The history strip reads the payload, and entry 9 of last_win_cards is
                        // cut at the first '|'. This requires at least ten entries.
                        Spintowin_History.Inst.SET_HISTO(data);

                       string l_win_bet = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
                        Spintowin_Manager.Inst.TxtWinChips.text = "WIN : ₹ 0";
                        Spintowin_Manager.Inst.TxtPlayChips.text = "0";
                        
                    }
                break;
            
            case "SINGLE_CHANCE_ALL_CLAIM":

                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Spintowin_GameInfo.Inst.CLICK_GAME_HISTORY();
                    }
                break;

            // Ticket list for reprinting. The loader stops first, and success fills
            // SprinToWin_Reprint.
            case "SINGLE_CHANCE_GAME_TICKET_LISTS":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET LIST ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        SprinToWin_Reprint.Inst.TICKET_HISTORY_DATA_SET(data);
                    }
                break;

                // SINGLE_CHANCE_3D_ONE drives Fun_Manager. Its join snapshot records FunTarget as
                // the last scene.
                case "SINGLE_CHANCE_3D_ONE_GAME_INFO":
                
                    GS.Inst.LastScene_name = "FunTarget";
                    
                    Fun_Manager.Inst.JOIN_OLD_GAME(data);
                break;
                // The new round and timer start follow the shared pattern.
                case "SINGLE_CHANCE_3D_ONE_INIT_GAME":
                
                    Fun_Manager.Inst.START_NEW_ROUND(data);
                break;
            case "SINGLE_CHANCE_3D_ONE_GAME_TIMER_START":
                
                    Fun_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Fun_Manager.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result. The ticket is printed only when Print_V is true.
            case "SINGLE_CHANCE_3D_ONE_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_Manager.Inst.TxtAdminText.text = "Bet successfully placed";

                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                    
                break;
            
            // Repeat bet: only the error message.
            case "SINGLE_CHANCE_3D_ONE_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                break;
            
            
            // Spin start, winner screen and win celebration forward the payload to Fun_Manager.
            case "SINGLE_CHANCE_3D_ONE_START_SPIN":
                
                    Fun_Manager.Inst.START_SPIN(data);
                break;
            
            case "SINGLE_CHANCE_3D_ONE_WINNER_DECLARE":
                    
                    Fun_Manager.Inst.WINNING_SCREEN(data);
                break;
             
            
            case "SINGLE_CHANCE_3D_ONE_WIN":
                    Fun_Manager.Inst.CONGO_WINNING(data);
                break;
            
            
            // Loss event with an empty case.
            case "SINGLE_CHANCE_3D_ONE_LOSS":
                
                break;
            
            
            // Cancel reply. Success reloads history through Fun_GameInfo.
            case "SINGLE_CHANCE_3D_ONE_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                    }
                    
                break;
            
            
            // Leave reply. Success loads build index 2.
            case "SINGLE_CHANCE_3D_ONE_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                      SceneManager.LoadScene(2);
                    }
                    
                break;
            // History for the FunTarget games. An empty game_lists also calls Destroyee_junk on
            // the panel before stopping the loader, which other families do not do.
            case "SINGLE_CHANCE_3D_ONE_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Fun_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        {
                            Fun_GameInfo.Inst.Destroyee_junk();
                            PreeLoader.Inst.Stop_Loader();
                        }

                    }
                break;
            // Report: same handling, including Destroyee_junk on an empty list.
            case "SINGLE_CHANCE_3D_ONE_REPORT":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Fun_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            Fun_GameInfo.Inst.Destroyee_junk();
                            PreeLoader.Inst.Stop_Loader();
                        }
                      
                    }
                break;
            
            
            // Claim reply for the FunTarget games. The popup and the flag reset always run on
            // success; the rest depends on the info panel being open.
            case "SINGLE_CHANCE_3D_ONE_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount").ToString()
                            .Trim(Casino_Config.Inst.trim_char_arry));
                        
                        Fun_Manager.Inst.BetPlaced = false;
                        Fun_Manager.Inst.Take = false;
                        
                        // This check requires an x scale of at least 1, which is stricter than the
                        // above-0 tests used elsewhere. A panel that is partly scaled, for example
                        // at 0.5 while opening, skips the history reload, strip refresh and text
                        // reset.
                        if (Fun_GameInfo.Inst.transform.localScale.x >= 1f)
                        {
                            Fun_GameInfo.Inst.CLICK_GAME_HISTORY();

                            Fun_History.Inst.SET_HISTO(data);

                            // Entry 9 of last_win_cards, text before the first '|'. The list needs
                            // at least ten entries.
                            string key_win = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
                            Fun_Manager.Inst.TxtPlayChips.text = "0";
                            Fun_Manager.Inst.TxtWinChips.text = "0";
                            // TotalWin_Chips is zeroed along with the two texts, so the next
                            // redraw starts from 0.
                            Fun_Manager.Inst.TotalWin_Chips = 0;
                        }

                    }
                break;
            
            
            // Claim-all reply. Success reloads history.
            case "SINGLE_CHANCE_3D_ONE_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                    }
                break;

            // ANDAR_BAHAR events drive UB_Manager. The join snapshot records UndeBahar as the last
            // scene.
            case "ANDAR_BAHAR_GAME_INFO":

                    GS.Inst.LastScene_name = "UndeBahar";

                    UB_Manager.Inst.JOIN_OLD_GAME(data);
                break;
            // The new round and timer start forward the payload.
            case "ANDAR_BAHAR_INIT_GAME":

                    UB_Manager.Inst.START_NEW_ROUND(data);
                break;
            case "ANDAR_BAHAR_GAME_TIMER_START":

                    UB_Manager.Inst.TxtAdminText.text = "Timer Strarted";

                    UB_Manager.Inst.START_MAIN_TIMER(data);
                break;

            // Bet result. The ticket is printed only when Print_V is true.
            case "ANDAR_BAHAR_PLACE_BET":

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        UB_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                break;

            // Repeat bet: only the error message.
            case "ANDAR_BAHAR_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                break;

            // Spin start is forwarded unchanged.
            case "ANDAR_BAHAR_START_SPIN":

                    UB_Manager.Inst.START_SPIN(data);
                break;
            // The winner screen is shown only while Take is false. If Take is still true, the
            // declaration is ignored here.
            case "ANDAR_BAHAR_WINNER_DECLARE":
                    if (!UB_Manager.Inst.Take)
                    {
                        UB_Manager.Inst.WINNING_SCREEN(data);
                    }
                break;

            // The win celebration is forwarded, and the loss event in the next case clears Take.
            case "ANDAR_BAHAR_WIN":
                    UB_Manager.Inst.CONGO_WINNING(data);
                break;

            case "ANDAR_BAHAR_LOSS":
                    UB_Manager.Inst.Take = false;
                break;

            // Cancel reply. Success reloads history through UB_GameInfo.
            case "ANDAR_BAHAR_CANCEL_BET":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        UB_GameInfo.Inst.CLICK_GAME_HISTORY();
                    }
                break;

            // Leave reply. Success loads build index 2.
            case "ANDAR_BAHAR_CLOSE_GAME":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        SceneManager.LoadScene(2);
                    }
                break;
            // History: the payload fills UB_GameInfo only while its x scale is above 0.
            case "ANDAR_BAHAR_GAME_HISTORY":

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (UB_GameInfo.Inst.transform.localScale.x > 0f)
                        {
                            UB_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            // Report: an empty game_lists only stops the loader.
            case "ANDAR_BAHAR_REPORT":

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            UB_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;

            // Claim reply for Andar Bahar. On success it shows the popup, clears the flags,
            // reloads history, refreshes the strip, resets the texts and shows the winning card in
            // the centre image.
            case "ANDAR_BAHAR_CLAIM":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        UB_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount").ToString()
                            .Trim(Casino_Config.Inst.trim_char_arry));

                        UB_Manager.Inst.BetPlaced = false;
                        UB_Manager.Inst.Take = false;

                        UB_GameInfo.Inst.CLICK_GAME_HISTORY();
                        UB_History.Inst.SET_HISTO(data);

                        // This game reads entry 4 (the fifth) of last_win_cards, not entry 9, so
                        // the list needs at least five entries. The text before the first '|'
                        // names the card.
                        string win_card = data.GetField("last_win_cards")[4].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];

                        UB_Manager.Inst.TxtTotalWin.text = "WIN : ₹ 0";
                        UB_Manager.Inst.TxtPlayChips.text = "0";
                        // The card text forms a Resources path. For example "K" loads
                        // "UnderBahar/CenterCardAnimation/K", and Resources.Load returns null when
                        // no sprite has that name.
                        UB_Manager.Inst.Center_WinCardImage.sprite =
                            Resources.Load<Sprite>("UnderBahar/CenterCardAnimation/" + win_card);
                    }
                break;

            // Single-ticket claim for Andar Bahar. The steps are the same as the CLAIM case above,
            // entry 4 and sprite load included.
            case "ANDAR_BAHAR_CLAIM_TICKET":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        UB_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount").ToString()
                            .Trim(Casino_Config.Inst.trim_char_arry));

                        UB_Manager.Inst.BetPlaced = false;
                        UB_Manager.Inst.Take = false;

                        UB_GameInfo.Inst.CLICK_GAME_HISTORY();
                        UB_History.Inst.SET_HISTO(data);

                        string win_card = data.GetField("last_win_cards")[4].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];

                        UB_Manager.Inst.TxtTotalWin.text = "WIN : ₹ 0";
                        UB_Manager.Inst.TxtPlayChips.text = "0";
                        UB_Manager.Inst.Center_WinCardImage.sprite =
                            Resources.Load<Sprite>("UnderBahar/CenterCardAnimation/" + win_card);
                    }
                break;

            // Claim-all reply. Success only reloads history.
            case "ANDAR_BAHAR_ALL_CLAIM":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        UB_GameInfo.Inst.CLICK_GAME_HISTORY();
                    }
                break;

            // LUCKY_SORAT events drive Sorat_Manager. The join snapshot records Sorat as the last
            // scene.
            case "LUCKY_SORAT_GAME_INFO":

                    GS.Inst.LastScene_name = "Sorat";

                    Sorat_Manager.Inst.JOIN_OLD_GAME(data);
                break;
            // The new round and timer start forward the payload.
            case "LUCKY_SORAT_INIT_GAME":

                    Sorat_Manager.Inst.START_NEW_ROUND(data);
                break;
            case "LUCKY_SORAT_GAME_TIMER_START":

                    Sorat_Manager.Inst.TxtAdminText.text = "Timer Strarted";

                    Sorat_Manager.Inst.START_MAIN_TIMER(data);
                break;

            // Bet result. The ticket is printed only when Print_V is true.
            case "LUCKY_SORAT_PLACE_BET":

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Sorat_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                break;

            // Repeat bet: only the error message.
            case "LUCKY_SORAT_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                break;

            // Spin start, winner declaration and win celebration are forwarded unchanged.
            case "LUCKY_SORAT_START_SPIN":

                    Sorat_Manager.Inst.START_SPIN(data);
                break;
            case "LUCKY_SORAT_WINNER_DECLARE":
                    Sorat_Manager.Inst.WINNING_SCREEN(data);
                break;

            case "LUCKY_SORAT_WIN":
                    Sorat_Manager.Inst.CONGO_WINNING(data);
                break;

            // Loss event with an empty case.
            case "LUCKY_SORAT_LOSS":

                break;

            // Cancel reply. Success reloads history through Sorat_GameInfo.
            case "LUCKY_SORAT_CANCEL_BET":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Sorat_GameInfo.Inst.CLICK_GAME_HISTORY();
                    }
                break;

            // Leave reply. Success loads build index 2.
            case "LUCKY_SORAT_CLOSE_GAME":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        SceneManager.LoadScene(2);
                    }
                break;
            // History: a non-empty game_lists fills Sorat_GameInfo; an empty one only stops the
            // loader.
            case "LUCKY_SORAT_GAME_HISTORY":

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Sorat_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            // Report: the same rule, feeding GAME_REPORT_DATA_SET.
            case "LUCKY_SORAT_REPORT":

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Sorat_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;

            // Claim reply for Sorat. It shows the popup, clears the flags, reloads history and
            // refreshes Sorat_History.
            case "LUCKY_SORAT_CLAIM":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Sorat_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount").ToString()
                            .Trim(Casino_Config.Inst.trim_char_arry));

                        Sorat_Manager.Inst.BetPlaced = false;
                        Sorat_Manager.Inst.Take = false;

                        Sorat_GameInfo.Inst.CLICK_GAME_HISTORY();
                        Sorat_History.Inst.SET_HISTO(data);

                        // Entry 9 of last_win_cards before the first '|'. The list needs at least
                        // ten entries.
                        string key_win = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];

                        // The win text is reset as "WIN : ₹0", with no space after the currency
                        // sign.
                        Sorat_Manager.Inst.TxtWinChips.text = "WIN : ₹0";
                        Sorat_Manager.Inst.TxtPlayChips.text = "0";
                    }
                break;

            // Claim-all reply. Success reloads history.
            case "LUCKY_SORAT_ALL_CLAIM":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Sorat_GameInfo.Inst.CLICK_GAME_HISTORY();
                    }
                break;

            // Second 12-card variant. It records 12LuckyCards_New but drives the same
            // Lucky12_Manager and Lucky12_GameInfo_Manager as the first variant, so state from
            // either variant lands in one manager.
            case "LUCKY_CARD_12_TWO_GAME_INFO":

                    GS.Inst.LastScene_name = "12LuckyCards_New";

                    Lucky12_Manager.Inst.JOIN_OLD_GAME(data);
                break;
            // The new round and timer start forward the payload.
            case "LUCKY_CARD_12_TWO_INIT_GAME":
                    Lucky12_Manager.Inst.START_NEW_ROUND(data);
                break;
            case "LUCKY_CARD_12_TWO_GAME_TIMER_START":
                    Lucky12_Manager.Inst.TxtAdminText.text = "Timer Strarted";

                    Lucky12_Manager.Inst.START_MAIN_TIMER(data);
                break;

            // Bet result. The ticket is printed only when Print_V is true.
            case "LUCKY_CARD_12_TWO_PLACE_BET":

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Lucky12_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                break;

            // Repeat bet: only the error message.
            case "LUCKY_CARD_12_TWO_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                break;

            // Spin start, winner declaration and win celebration are forwarded to Lucky12_Manager.
            case "LUCKY_CARD_12_TWO_START_SPIN":
                    Lucky12_Manager.Inst.START_SPIN(data);
                break;
            case "LUCKY_CARD_12_TWO_WINNER_DECLARE":
                    Lucky12_Manager.Inst.WINNING_SCREEN(data);
                break;

            case "LUCKY_CARD_12_TWO_WIN":
                    Lucky12_Manager.Inst.CONGO_WINNING(data);
                break;

            // The loss event is an empty case, as in the first 12-card variant.
            case "LUCKY_CARD_12_TWO_LOSE":

                break;

            // Cancel reply. Success reloads history.
            case "LUCKY_CARD_12_TWO_CANCEL_BET":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                break;

            // Leave reply. Success loads build index 2.
            case "LUCKY_CARD_12_TWO_CLOSE_GAME":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        SceneManager.LoadScene(2);
                    }
                break;

            // History: a non-empty game_lists fills the shared 12-card info panel.
            case "LUCKY_CARD_12_TWO_GAME_HISTORY":

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Lucky12_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            // Report: an empty game_lists only stops the loader.
            case "LUCKY_CARD_12_TWO_REPORT":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Lucky12_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;

            // Claim reply. It opens the popup and reloads history without clearing BetPlaced or
            // Take.
            case "LUCKY_CARD_12_TWO_CLAIM":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Luky12_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount").ToString()
                            .Trim(Casino_Config.Inst.trim_char_arry));

                        Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                break;

            // Claim-all reply. Success reloads history.
            case "LUCKY_CARD_12_TWO_ALL_CLAIM":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                break;

                // SINGLE_CHANCE_3D_TWO also drives Fun_Manager and records FunTarget as the last
                // scene, the same value as the 3D_ONE family.
                case "SINGLE_CHANCE_3D_TWO_GAME_INFO":
                
                    GS.Inst.LastScene_name = "FunTarget";
                    
                    Fun_Manager.Inst.JOIN_OLD_GAME(data);
                break;
                // The new round and timer start forward the payload.
                case "SINGLE_CHANCE_3D_TWO_INIT_GAME":
                
                    Fun_Manager.Inst.START_NEW_ROUND(data);
                break;
            case "SINGLE_CHANCE_3D_TWO_GAME_TIMER_START":
                
                    Fun_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Fun_Manager.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result. The ticket is printed only when Print_V is true.
            case "SINGLE_CHANCE_3D_TWO_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                        
                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                    
                break;
            
            // Repeat bet: only the error message.
            case "SINGLE_CHANCE_3D_TWO_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    
                break;

                // Spin start, winner screen and win celebration are forwarded to Fun_Manager.
                case "SINGLE_CHANCE_3D_TWO_START_SPIN":
                
                    Fun_Manager.Inst.START_SPIN(data);
                break;
                case "SINGLE_CHANCE_3D_TWO_WINNER_DECLARE":
                    
                    Fun_Manager.Inst.WINNING_SCREEN(data);
                break;
                 
            
            case "SINGLE_CHANCE_3D_TWO_WIN":
                    Fun_Manager.Inst.CONGO_WINNING(data);
                break;
            
            
            // Loss event with an empty case.
            case "SINGLE_CHANCE_3D_TWO_LOSS":
                
                break;
            
            
            // Cancel reply. Success reloads history through Fun_GameInfo.
            case "SINGLE_CHANCE_3D_TWO_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                       
                    }
                    
                break;
            
            
            // Leave reply. Success loads build index 2.
            case "SINGLE_CHANCE_3D_TWO_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                     SceneManager.LoadScene(2);
                    }
                    
                break;
            // History: an empty list calls Destroyee_junk before stopping the loader.
            case "SINGLE_CHANCE_3D_TWO_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Fun_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        {
                            Fun_GameInfo.Inst.Destroyee_junk();
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            // Report: same handling as history, through GAME_REPORT_DATA_SET.
            case "SINGLE_CHANCE_3D_TWO_REPORT":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Fun_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            Fun_GameInfo.Inst.Destroyee_junk();
                            PreeLoader.Inst.Stop_Loader();
                        }
                     
                    }
                break;
            
            
            // Claim reply. The popup and flag reset always run on success; the history reload,
            // strip refresh and resets need the panel's x scale to be at least 1.
            case "SINGLE_CHANCE_3D_TWO_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount").ToString()
                            .Trim(Casino_Config.Inst.trim_char_arry));
                        
                        Fun_Manager.Inst.BetPlaced = false;
                        Fun_Manager.Inst.Take = false;
                        
                        if (Fun_GameInfo.Inst.transform.localScale.x >= 1f)
                        {
                            Fun_GameInfo.Inst.CLICK_GAME_HISTORY();

                            Fun_History.Inst.SET_HISTO(data);

                            // Entry 9 of last_win_cards, text before the first '|'. The list needs
                            // at least ten entries.
                            string key_win = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];

                            Fun_Manager.Inst.TxtPlayChips.text = "0";
                            Fun_Manager.Inst.TxtWinChips.text = "0";
                            Fun_Manager.Inst.TotalWin_Chips = 0;
                        }

                    }
                break;
            
            
            // Claim-all reply. Success reloads history.
            case "SINGLE_CHANCE_3D_TWO_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                    }
                break;
                // SINGLE_CHANCE_3D_THREE is the third family on Fun_Manager and also records
                // FunTarget as the last scene.
                case "SINGLE_CHANCE_3D_THREE_GAME_INFO":
                
                    GS.Inst.LastScene_name = "FunTarget";
                    
                    Fun_Manager.Inst.JOIN_OLD_GAME(data);
                break;
                // The new round and timer start forward the payload.
                case "SINGLE_CHANCE_3D_THREE_INIT_GAME":
                
                    Fun_Manager.Inst.START_NEW_ROUND(data);
                break;
            case "SINGLE_CHANCE_3D_THREE_GAME_TIMER_START":
                
                    Fun_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Fun_Manager.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result. The ticket is printed only when Print_V is true.
            case "SINGLE_CHANCE_3D_THREE_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                        
                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                    

                break;
            
            // Repeat bet: only the error message.
            case "SINGLE_CHANCE_3D_THREE_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    
                break;

                // Spin start, winner screen and win celebration are forwarded to Fun_Manager.
                case "SINGLE_CHANCE_3D_THREE_START_SPIN":
                
                    Fun_Manager.Inst.START_SPIN(data);
                break;
                case "SINGLE_CHANCE_3D_THREE_WINNER_DECLARE":
                    
                    Fun_Manager.Inst.WINNING_SCREEN(data);
                break;
                
                case "SINGLE_CHANCE_3D_THREE_WIN":
                    
                    Fun_Manager.Inst.CONGO_WINNING(data);
                break;
            
            
            // Loss event with an empty case.
            case "SINGLE_CHANCE_3D_THREE_LOSS":
                
                break;
            
            
            // Cancel reply. Success reloads history.
            case "SINGLE_CHANCE_3D_THREE_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                        
                    }
                    
                break;
            
            
            // Leave reply. Success loads build index 2.
            case "SINGLE_CHANCE_3D_THREE_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        SceneManager.LoadScene(2);
                    }
                    
                break;
            
            // History: an empty list also clears the panel through Destroyee_junk.
            case "SINGLE_CHANCE_3D_THREE_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Fun_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        {
                            Fun_GameInfo.Inst.Destroyee_junk();
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            // Report: the same empty-list handling.
            case "SINGLE_CHANCE_3D_THREE_REPORT":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Fun_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            Fun_GameInfo.Inst.Destroyee_junk();
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
           
            
            
            // Claim reply. The history reload, strip refresh and resets after the popup run only
            // when the info panel's x scale is at least 1.
            case "SINGLE_CHANCE_3D_THREE_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_Congratulation.Inst.OPEN_CONGRATS(data.GetField("total_win_amount").ToString()
                            .Trim(Casino_Config.Inst.trim_char_arry));
                        
                        Fun_Manager.Inst.BetPlaced = false;
                        Fun_Manager.Inst.Take = false;
                        
                        if (Fun_GameInfo.Inst.transform.localScale.x >= 1f)
                        {
                            Fun_GameInfo.Inst.CLICK_GAME_HISTORY();

                            Fun_History.Inst.SET_HISTO(data);

                            // Entry 9 of last_win_cards, text before the first '|'. The list needs
                            // at least ten entries.
                            string key_win = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
                            
                            Fun_Manager.Inst.TxtPlayChips.text = "0";
                            Fun_Manager.Inst.TxtWinChips.text = "0";
                            Fun_Manager.Inst.TotalWin_Chips = 0;
                        }

                    }
                break;
            
            
            // Claim-all reply. Success reloads history.
            case "SINGLE_CHANCE_3D_THREE_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                        
                    }
                break;

                // Coupon 12-card game, handled by Lucky12_Coupen_Manager. The join snapshot
                // records 12LuckyCards_Coupen as the last scene.
                case "LUCKY_CARD_12_THREE_GAME_INFO":
                
                    GS.Inst.LastScene_name = "12LuckyCards_Coupen";
                    
                    Lucky12_Coupen_Manager.Inst.JOIN_OLD_GAME(data);
                break;
                // The new round and timer start forward the payload.
                case "LUCKY_CARD_12_THREE_INIT_GAME":
                
                    Lucky12_Coupen_Manager.Inst.START_NEW_ROUND(data);
                break;
            case "LUCKY_CARD_12_THREE_GAME_TIMER_START":
                
                    Lucky12_Coupen_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Lucky12_Coupen_Manager.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result. The ticket is printed only when Print_V is true.
            case "LUCKY_CARD_12_THREE_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                       Lucky12_Coupen_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                       
                       if (GS.Inst.Print_V)
                       { 
                           PrintingManager.Instance.GetTicketDataForPrint(data);
                       }
                    }
                break;
            
            // Repeat bet: only the error message.
            case "LUCKY_CARD_12_THREE_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    
                break;

                // Spin start, winner declaration and win celebration go to the coupon manager
                // unchanged.
                case "LUCKY_CARD_12_THREE_START_SPIN":
                
                    Lucky12_Coupen_Manager.Inst.START_SPIN(data);
                break;
                case "LUCKY_CARD_12_THREE_WINNER_DECLARE":
                    Lucky12_Coupen_Manager.Inst.WINNING_SCREEN(data);
                break;
                
                case "LUCKY_CARD_12_THREE_WIN":
                    Lucky12_Coupen_Manager.Inst.CONGO_WINNING(data);
                break;
            
            
            // Loss event with an empty case.
            case "LUCKY_CARD_12_THREE_LOSE":
                
                break;

                // Ticket details reply. It stops the loader and prints unconditionally, with no
                // err check and no Print_V check.
                case "LUCKY_CARD_12_THREE_GAME_SPECIFIC_INFO":
                
                    PreeLoader.Inst.Stop_Loader();
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                break;
              

                // Cancel reply. Success reloads history through Lucky12_Couopen_GameInfo_Manager.
                case "LUCKY_CARD_12_THREE_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Lucky12_Couopen_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                    
                break;

            // Leave reply. Success loads build index 2.
            case "LUCKY_CARD_12_THREE_CLOSE_GAME":

                    PreeLoader.Inst.Stop_Loader();

                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        SceneManager.LoadScene(2);
                    }
                break;
            
            // History: an empty game_lists clears the panel through Destroyee_junk, then stops the
            // loader.
            case "LUCKY_CARD_12_THREE_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Lucky12_Couopen_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        {
                            Lucky12_Couopen_GameInfo_Manager.Inst.Destroyee_junk();
                            PreeLoader.Inst.Stop_Loader();
                        }

                    }
                break;
            // Report: the same empty-list handling.
            case "LUCKY_CARD_12_THREE_REPORT":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Lucky12_Couopen_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            Lucky12_Couopen_GameInfo_Manager.Inst.Destroyee_junk();
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
          
            
            
            // Claim reply for the coupon game. The error branch splits on errcode.
            case "LUCKY_CARD_12_THREE_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        // For any errcode other than "1033", the server's msg is passed as the
                        // first argument to MSG and "r" as the second. For "1033" the usual title
                        // with msg is shown.
                        if (e.GetField("errcode").ToString().Trim(Casino_Config.Inst.trim_char_arry) != "1033")
                        {
                            CommenMSG.Inst.MSG(e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry),"r"); 
                        }
                        else
                        {
                            CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry)); 
                        }
                        
                    }
                    else
                    {
                        // Success uses OPEN_CONGRATS_CLAIM rather than OPEN_CONGRATS. Only
                        // BetPlaced is cleared, and history is reloaded.
                        Luky12_Coupen_Congratulation.Inst.OPEN_CONGRATS_CLAIM(data.GetField("total_win_amount").ToString()
                            .Trim(Casino_Config.Inst.trim_char_arry));
                        
                        Lucky12_Coupen_Manager.Inst.BetPlaced = false;
                        
                        Lucky12_Couopen_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                break;
            
            
            // Claim-all for the coupon game also clears BetPlaced before reloading history, unlike
            // the other claim-all cases.
            case "LUCKY_CARD_12_THREE_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
 
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Lucky12_Coupen_Manager.Inst.BetPlaced = false;
                        Lucky12_Couopen_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    }
                break;

                // SINGLE_CHANCE_TWO drives Spintowin_Manager_Coupen but records SpinToWin, not
                // SpinToWin_Coupen, as the last scene.
                case "SINGLE_CHANCE_TWO_GAME_INFO":
                
                    GS.Inst.LastScene_name = "SpinToWin";
                    
                    Spintowin_Manager_Coupen.Inst.JOIN_OLD_GAME(data);
                break;
                // The new round and timer start forward the payload.
                case "SINGLE_CHANCE_TWO_INIT_GAME":
                
                    Spintowin_Manager_Coupen.Inst.START_NEW_ROUND(data);
                break;
            case "SINGLE_CHANCE_TWO_GAME_TIMER_START":
                
                    Spintowin_Manager_Coupen.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Spintowin_Manager_Coupen.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result. The ticket is printed only when Print_V is true.
            case "SINGLE_CHANCE_TWO_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Spintowin_Manager_Coupen.Inst.TxtAdminText.text = "Bet successfully placed";
                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                    
                break;
            
            // Repeat bet: only the error message.
            case "SINGLE_CHANCE_TWO_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                break;

                // Spin start, winner screen and win celebration go to the coupon spin manager.
                case "SINGLE_CHANCE_TWO_START_SPIN":
                
                    Spintowin_Manager_Coupen.Inst.START_SPIN(data);
                break;
                case "SINGLE_CHANCE_TWO_WINNER_DECLARE":
                    
                    Spintowin_Manager_Coupen.Inst.WINNING_SCREEN(data);
                break;
                 
            
            case "SINGLE_CHANCE_TWO_WIN":
                    Spintowin_Manager_Coupen.Inst.CONGO_WINNING(data);
                break;
            
            
            // Loss event with an empty case.
            case "SINGLE_CHANCE_TWO_LOSS":
                
                break;

                // Ticket details reply. It stops the loader and prints with no err or Print_V
                // check.
                case "SINGLE_CHANCE_TWO_GAME_SPECIFIC_INFO":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    PrintingManager.Instance.GetTicketDataForPrint(data);
 
                break;

                // Cancel reply. Success reloads history through Spintowin_GameInfo_Coupen.
                case "SINGLE_CHANCE_TWO_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Spintowin_GameInfo_Coupen.Inst.CLICK_GAME_HISTORY();
                       
                    }
                break;
            
            
            // Leave reply. Success loads build index 2.
            case "SINGLE_CHANCE_TWO_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                       SceneManager.LoadScene(2);
                    }
                    
                break;
            // History: an empty list clears the panel through Destroyee_junk and stops the loader.
            case "SINGLE_CHANCE_TWO_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                           Spintowin_GameInfo_Coupen.Inst.GAME_HISTORY_DATA_SET(data); 
                        }
                        else
                        {
                            Spintowin_GameInfo_Coupen.Inst.Destroyee_junk();
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            // Report: the same empty-list handling.
            case "SINGLE_CHANCE_TWO_REPORT":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                          Spintowin_GameInfo_Coupen.Inst.GAME_REPORT_DATA_SET(data);  
                        }
                        else
                        {
                            Spintowin_GameInfo_Coupen.Inst.Destroyee_junk();
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;

                // Claim reply. Errors use the same errcode split as the coupon 12-card claim: a
                // code other than "1033" sends msg as the first argument with "r".
                case "SINGLE_CHANCE_TWO_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        if (e.GetField("errcode").ToString().Trim(Casino_Config.Inst.trim_char_arry) != "1033")
                        {
                            CommenMSG.Inst.MSG(e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry),"r");
                        }
                        else
                        {
                         CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));   
                        }
                    }
                    else
                    {
                        // On success it opens the claim popup, clears BetPlaced and Take, reloads
                        // history and refreshes the history strip.
                        Spintowin_Congratulation_Coupen.Inst.OPEN_CONGRATS_CLAIM(data.GetField("total_win_amount").ToString()
                            .Trim(Casino_Config.Inst.trim_char_arry));
                        
                        Spintowin_Manager_Coupen.Inst.BetPlaced = false;
                        Spintowin_Manager_Coupen.Inst.Take = false;
                        
                        Spintowin_GameInfo_Coupen.Inst.CLICK_GAME_HISTORY();
                        Spintowin_History_Coupen.Inst.SET_HISTO(data);
 
                        // Entry 9 of last_win_cards, text before the first '|'. The list needs at
                        // least ten entries, and the texts are reset after it.
                        string l_win_bet = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
                        Spintowin_Manager_Coupen.Inst.TxtWinChips.text = "WIN : ₹ 0";
                        Spintowin_Manager_Coupen.Inst.TxtPlayChips.text = "0";
                    }
                break;
            
            
            // Claim-all reply. Success reloads history.
            case "SINGLE_CHANCE_TWO_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Spintowin_GameInfo_Coupen.Inst.CLICK_GAME_HISTORY();
                    }
                break;

                // SINGLE_CHANCE_THREE drives Spintowin_Manager_Grand and also records SpinToWin as
                // the last scene.
                case "SINGLE_CHANCE_THREE_GAME_INFO":
                
                    GS.Inst.LastScene_name = "SpinToWin";
                    Spintowin_Manager_Grand.Inst.JOIN_OLD_GAME(data);
                break;
                // The new round and timer start forward the payload.
                case "SINGLE_CHANCE_THREE_INIT_GAME":
                
                    Spintowin_Manager_Grand.Inst.START_NEW_ROUND(data);
                break;
            case "SINGLE_CHANCE_THREE_GAME_TIMER_START":
                
                    Spintowin_Manager_Grand.Inst.TxtAdminText.text = "Timer Strarted";
                    
                    Spintowin_Manager_Grand.Inst.START_MAIN_TIMER(data);
                break;
            
            // Bet result. The ticket is printed only when Print_V is true.
            case "SINGLE_CHANCE_THREE_PLACE_BET":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Spintowin_Manager_Grand.Inst.TxtAdminText.text = "Bet successfully placed";
                        if (GS.Inst.Print_V)
                        {
                            PrintingManager.Instance.GetTicketDataForPrint(data);
                        }
                    }
                    
                break;
            
            // Repeat bet: only the error message.
            case "SINGLE_CHANCE_THREE_REPEAT_BET":
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    
                break;

                // Spin start and winner screen are forwarded to the grand manager.
                case "SINGLE_CHANCE_THREE_START_SPIN":
                
                    Spintowin_Manager_Grand.Inst.START_SPIN(data);
                break;
                case "SINGLE_CHANCE_THREE_WINNER_DECLARE":
                    
                    Spintowin_Manager_Grand.Inst.WINNING_SCREEN(data);
                break;
                
                // Win notice. Focus moves to the claim-ticket input first, then the win text is
                // built from win_amount. For example 250.5 gives "WIN : ₹250.5" and 100 gives "WIN
                // : ₹100", since the double is formatted with the current culture.
                case "SINGLE_CHANCE_THREE_WIN":
                    Spintowin_ScanTicket_Grand.Inst.Input_Claim_Ticket.Select();
                    Spintowin_Manager_Grand.Inst.TxtWinChips.text = "WIN : ₹" + double.Parse(data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    // CONGO_WINNING runs after the text is set, with the same payload.
                    Spintowin_Manager_Grand.Inst.CONGO_WINNING(data);
                break;
            
            
            // Loss event with an empty case.
            case "SINGLE_CHANCE_THREE_LOSS":
                
                break;
            
            
            // Cancel reply. Success reloads history through Spintowin_GameInfo_Grand.
            case "SINGLE_CHANCE_THREE_CANCEL_BET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Spintowin_GameInfo_Grand.Inst.CLICK_GAME_HISTORY();
                    }
                   
                break;
            
            
            // Leave reply. Success loads build index 2.
            case "SINGLE_CHANCE_THREE_CLOSE_GAME":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                      SceneManager.LoadScene(2);
                    }
                    
                break;
            
            // History: a non-empty game_lists fills the grand info panel; an empty one only stops
            // the loader.
            case "SINGLE_CHANCE_THREE_GAME_HISTORY":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Spintowin_GameInfo_Grand.Inst.GAME_HISTORY_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            // Report: the same rule, through GAME_REPORT_DATA_SET.
            case "SINGLE_CHANCE_THREE_REPORT":
                
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        if (data.GetField("game_lists").Count>0)
                        {
                            Spintowin_GameInfo_Grand.Inst.GAME_REPORT_DATA_SET(data);
                        }
                        else
                        {
                            PreeLoader.Inst.Stop_Loader();
                        }
                    }
                break;
            
            
            // Claim reply for the grand game. Instead of a congratulation popup, the claim payload
            // is replayed through CONGO_WINNING before the flags are cleared and history is
            // refreshed.
            case "SINGLE_CHANCE_THREE_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Spintowin_Manager_Grand.Inst.CONGO_WINNING(data);

                        Spintowin_Manager_Grand.Inst.BetPlaced = false;
                        Spintowin_Manager_Grand.Inst.Take = false;
                        
                        Spintowin_GameInfo_Grand.Inst.CLICK_GAME_HISTORY();
                        Spintowin_History_Grand.Inst.SET_HISTO(data);
                        
                      
                       // Entry 9 of last_win_cards, text before the first '|'. The list needs at
                       // least ten entries, and the win and play texts are reset afterwards.
                       string l_win_bet = data.GetField("last_win_cards")[9].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
                       Spintowin_Manager_Grand.Inst.TxtWinChips.text = "WIN : ₹ 0";
                       Spintowin_Manager_Grand.Inst.TxtPlayChips.text = "0";
                       
                    }
                break;
            
            
            // Single-ticket claim for the grand game. It runs CONGO_WINNING and resets the texts,
            // but clears only BetPlaced. Take, history and the strip are not touched.
            case "SINGLE_CHANCE_THREE_CLAIM_TICKET":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                        Spintowin_Manager_Grand.Inst.CONGO_WINNING(data);
                        Spintowin_Manager_Grand.Inst.BetPlaced = false;
                        Spintowin_Manager_Grand.Inst.TxtWinChips.text = "WIN : ₹ 0";
                        Spintowin_Manager_Grand.Inst.TxtPlayChips.text = "0";
                        
                    }
                break;
            
            
            // Claim-all reply for the grand game. Success reloads history.
            case "SINGLE_CHANCE_THREE_ALL_CLAIM":
                
                    PreeLoader.Inst.Stop_Loader();
                    
                    if (bool.Parse(e.GetField("err").ToString().Trim(Casino_Config.Inst.trim_char_arry)))
                    {
                        CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry));
                    }
                    else
                    {
                       Spintowin_GameInfo_Grand.Inst.CLICK_GAME_HISTORY();
                    }
                break;
        }
    }
}
