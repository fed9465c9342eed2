/*
 * Builds printable receipts for bets, reprints, advance draws and account summaries, and sends
 * each one to a printer along with a barcode image. Ticket JSON is flattened into the parallel
 * arrays betsPositionsKeys and betsPositionsBets, and key names are rewritten according to the
 * active scene. Generate then saves a Code 128 barcode PNG for the ticket id and calls one of the
 * layout methods, each of which rebuilds TicketText.text from scratch. Every layout ends in
 * PrintFiles, called either at once or 0.4 s later through Invoke. PrintFiles reads TicketText and
 * currticketId at the moment it runs, so whatever text and id are in place then is what gets
 * printed.
 */
using System;
using UnityEngine;
using smartPrinter = SmartDLL;
using System.IO;
using UnityEngine.SceneManagement;
using ZXing;
using ZXing.QrCode;

/// <summary>
/// Scene component that formats and prints tickets; Start stores the most recently started instance
/// in the static Instance field.
/// </summary>
public class PrintingManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start rather than Awake, so code that reads PrintingManager.Instance before
    /// Start has run sees null; if several instances start, the last one wins.
    /// </summary>
    public static PrintingManager Instance;
    /// <summary>
    /// Id whose barcode file PrintFiles attaches. Generate, Account_Data_Reprint, the report method
    /// and the advance layout set it, and it is read only when printing.
    /// </summary>
    string currticketId;

    /// <summary>
    /// The whole receipt is built in TicketText; Item1, Item2, Quantity1 and Quantity2 are only
    /// cleared by the layout methods here.
    /// </summary>
    public TMPro.TextMeshProUGUI TicketText;
    public TMPro.TextMeshProUGUI Item1;
    public TMPro.TextMeshProUGUI Item2;
    public TMPro.TextMeshProUGUI Quantity1;
    public TMPro.TextMeshProUGUI Quantity2;
    /// <summary>
    /// Folder for barcode PNGs, set from Application.temporaryCachePath in Start. Each file is
    /// named "barPlay" plus the ticket id plus ".png" and is joined to the folder with a backslash.
    /// </summary>
    string barcodePath;


    /// <summary>
    /// Printer wrapper from the SmartDLL alias; PrintFiles is its only caller in this class.
    /// </summary>
    public smartPrinter.SmartPrinter smartPrinter = new smartPrinter.SmartPrinter();
    /// <summary>
    /// Rank and suit letters for the card scenes. Because they are fields, a rank or suit code that
    /// matches no case keeps the letter left by the previous key, even from an earlier call.
    /// </summary>
    string c_name = "";
    string c_type = "";
    /// <summary>
    /// Parallel arrays: slot i of betsPositionsBets holds the amount for the key in slot i, and an
    /// empty string marks an unused slot that the layouts skip. Both must be at least as long as
    /// the largest card_details object. betsPositionsBets must also be at least as long as
    /// betsPositionsKeys, because both are cleared using the keys' length.
    /// </summary>
    public string[] betsPositionsKeys;
    public string[] betsPositionsBets;

    private void Start()
    {
        Instance = this;
        // Start must have run before any barcode is saved, since every barcode path is joined to
        // this folder.
        barcodePath = Application.temporaryCachePath;
    }

    /// <summary>
    /// Fills the bet arrays from a ticket's card_details using the naming rules of the active
    /// scene, then prints through the four-argument Generate. total_bet_amount must parse as a
    /// float under the current culture, or float.Parse throws before anything is printed.
    /// </summary>
    public void GetTicketDataForPrint(JSONObject ticketData)
    {
        Debug.Log("TICK DATA ::" + ticketData);

        // Each field is taken as serialized JSON text, then the characters in
        // Casino_Config.Inst.trim_char_arry are stripped from both ends.
        string createdAt = ticketData.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        string game_Id = ticketData.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);

        string ticket_Id = ticketData.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        float total_Bet = float.Parse(ticketData.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));



        // Clearing every slot first keeps leftover entries from a larger earlier ticket off this
        // one.
        for (int i = 0; i < betsPositionsKeys.Length; i++)
        {
            betsPositionsKeys[i] = "";
            betsPositionsBets[i] = "";
        }

        // Scene names must match exactly; for any scene not listed below, the arrays stay empty
        // and the ticket prints with no item rows.
        if (SceneManager.GetActiveScene().name == "16LuckyCards")
        {
            // Keys and values are paired by position: keys[x] is the bet name and card_details[x]
            // is its amount.
            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                // Keys are split on '-' into a suit code and a number, so "c-11" gives "c" and 11.
                // A key without '-', or with a non-numeric second part, throws here.
                string[] ch1 = ticketData.GetField("card_details").keys[x].Split('-');

                string Ch_type = ch1[0];
                int Ch_N = int.Parse(ch1[1]);

                // Only 11 to 14 set a rank letter; any other number leaves c_name as it was.
                if (Ch_N.Equals(11))
                {
                    c_name = "J";
                }
                else if (Ch_N.Equals(12))
                {
                    c_name = "Q";
                }
                else if (Ch_N.Equals(13))
                {
                    c_name = "K";
                }
                else if (Ch_N.Equals(14))
                {
                    c_name = "A";
                }

                // Worked example: "l-14" gives c_name "A" and c_type "H", so the printed key is
                // "AH".
                if (Ch_type.Equals("c"))
                {
                    c_type = "D";
                }
                else if (Ch_type.Equals("f"))
                {
                    c_type = "C";
                }
                else if (Ch_type.Equals("k"))
                {
                    c_type = "S";
                }
                else if (Ch_type.Equals("l"))
                {
                    c_type = "H";
                }

                betsPositionsKeys[x] = (c_name + c_type).ToString();

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "12LuckyCards" || SceneManager.GetActiveScene().name == "12LuckyCards_New")
        {
            // Same conversion as the 16-card branch, except that 14 has no case and keeps the
            // previous rank letter.
            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                string[] ch1 = ticketData.GetField("card_details").keys[x].Split('-');

                string Ch_type = ch1[0];
                int Ch_N = int.Parse(ch1[1]);

                if (Ch_N.Equals(11))
                {
                    c_name = "J";
                }
                else if (Ch_N.Equals(12))
                {
                    c_name = "Q";
                }
                else if (Ch_N.Equals(13))
                {
                    c_name = "K";
                }

                if (Ch_type.Equals("c"))
                {
                    c_type = "D";
                }
                else if (Ch_type.Equals("f"))
                {
                    c_type = "C";
                }
                else if (Ch_type.Equals("k"))
                {
                    c_type = "S";
                }
                else if (Ch_type.Equals("l"))
                {
                    c_type = "H";
                }

                betsPositionsKeys[x] = (c_name + c_type).ToString();

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "12LuckyCards_Coupen")
        {
            // Copies the draw-time label from this scene's manager into GS.Inst.PrintDrawTime,
            // which the standard layout prints as Draw Time; the keys in this branch are used
            // unchanged.
            GS.Inst.PrintDrawTime = Lucky12_Coupen_Manager.Inst.Txt_DROW_TIME.text;
            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                string ch1 = ticketData.GetField("card_details").keys[x];


                betsPositionsKeys[x] = ch1;

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "DoubleChance")
        {
            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                // Dashes are removed, so "1-2-3" becomes "123"; the DoubleChance layout chooses
                // its padding from this shortened length.
                string ch1 = ticketData.GetField("card_details").keys[x].Replace("-", "");

                betsPositionsKeys[x] = (ch1).ToString();

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }

        else if (SceneManager.GetActiveScene().name == "SpinToWin")
        {
            // Each SpinToWin variant reads its draw time from its own manager.
            GS.Inst.PrintDrawTime = Spintowin_Manager.Inst.Txt_DROW_TIME.text;
            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                string ch1 = ticketData.GetField("card_details").keys[x];


                betsPositionsKeys[x] = ch1;

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "SpinToWin_Coupen")
        {
            GS.Inst.PrintDrawTime = Spintowin_Manager_Coupen.Inst.Txt_DROW_TIME.text;
            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                string ch1 = ticketData.GetField("card_details").keys[x];


                betsPositionsKeys[x] = ch1;

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }
        else if (SceneManager.GetActiveScene().name == "SpinToWin_Grand")
        {
            GS.Inst.PrintDrawTime = Spintowin_Manager_Grand.Inst.Txt_DROW_TIME.text;
            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                string ch1 = ticketData.GetField("card_details").keys[x];


                betsPositionsKeys[x] = ch1;

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }

        else if (SceneManager.GetActiveScene().name == "Sorat")
        {
            GS.Inst.PrintDrawTime = Sorat_Manager.Inst.Txt_DROW_TIME.text;
            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                // Known Sorat names are rewritten to printed labels; unknown keys pass through
                // unchanged.
                string ch1 = Replace_Key(ticketData.GetField("card_details").keys[x]);


                betsPositionsKeys[x] = ch1;

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }

        else if (SceneManager.GetActiveScene().name == "Roulate_00")
        {
            GS.Inst.PrintDrawTime = Roullate00_Manager.Inst.Txt_DROW_TIME.text;
            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                // Named outside bets become short codes; every other key is kept as is.
                string ch1 = Replace_Key_Roullete00(ticketData.GetField("card_details").keys[x]);


                betsPositionsKeys[x] = ch1;

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }


        else if (SceneManager.GetActiveScene().name == "FunTarget" || SceneManager.GetActiveScene().name == "FunTarget_New" || SceneManager.GetActiveScene().name == "FunTarget_Three")
        {
            // All three FunTarget scenes read the draw time from Fun_Manager.
            GS.Inst.PrintDrawTime = Fun_Manager.Inst.Txt_DROW_TIME.text;
            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                string ch1 = ticketData.GetField("card_details").keys[x];


                betsPositionsKeys[x] = ch1;

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }
        }

        // Formatting Now with the current culture and parsing it back gives the current local time
        // with the sub-second part dropped, so the printed Ticket Time is the moment of printing.
        DateTime ticketTime = DateTime.Parse(System.DateTime.Now.ToString());

        // The four-argument overload always uses the standard layout.
        Generate(ticket_Id, total_Bet, game_Id, ticketTime);

    }


    /// <summary>
    /// Reprints a ticket with its card_details keys unchanged, whatever the scene. It passes an
    /// empty advance time, so the five-argument Generate picks the standard layout.
    /// </summary>
    public void GetTicketDataForREPrint(JSONObject ticketData)
    {
        // Without card_details, the loader is stopped and a message is shown; nothing is printed.
        if (ticketData.HasField("card_details"))
        {
            // The game id always comes from Spintowin_Manager.Inst, whatever the active scene, so
            // that manager must exist.
            string game_Id = Spintowin_Manager.Inst.GameID;
            string ticket_Id = ticketData.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
            float total_Bet = float.Parse(ticketData.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));



            for (int i = 0; i < betsPositionsKeys.Length; i++)
            {
                betsPositionsKeys[i] = "";
                betsPositionsBets[i] = "";
            }


            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                string ch1 = ticketData.GetField("card_details").keys[x];


                betsPositionsKeys[x] = ch1;

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }




            DateTime ticketTime = DateTime.Parse(System.DateTime.Now.ToString());
            Generate(ticket_Id, total_Bet, game_Id, ticketTime, "");
        }
        else
        {
            PreeLoader.Inst.Stop_Loader();
            CommenMSG.Inst.MSG("REPRINT", "Ticket Data Not Found!");
        }

    }

    // Sorat
    string Replace_Key(string key)
    {
        // Maps Sorat symbol names to printed labels, for example "Cow" to "OX". Matching is exact
        // and case-sensitive, and the default case returns any other key as given.
        string tempkey = "";
        switch (key)
        {
            case "Amrela":
                tempkey = "UMBRELLA";
                break;
            case "Sun":
                tempkey = "SUN";
                break;
            case "Cow":
                tempkey = "OX";
                break;
            case "Kite":
                tempkey = "KITE";
                break;
            case "Rose":
                tempkey = "ROSE"; break;
            case "Egle":
                tempkey = "EAGLE"; break;
            case "Ball":
                tempkey = "FOOTBALL"; break;
            case "Lamp":
                tempkey = "PANTI"; break;
            case "WatterDoll":
                tempkey = "BUCKET"; break;
            case "Gariyo":
                tempkey = "SPINNING TOP"; break;
            case "Butterfly":
                tempkey = "BUTTERFLY"; break;
            case "Rebit":
                tempkey = "RABBIT"; break;
            default:
                tempkey = key; break;
        }

        return tempkey;
    }

    // ROULLATE 
    string Replace_Key_Roullete00(string key)
    {
        // Renames only the five listed names, for example "2To1_SecondRow" to "2T1_SR"; number
        // keys and all other names fall to the default unchanged.
        string tempkey = "";
        switch (key)
        {
            case "Red_Chokadi":
                tempkey = "RD";
                break;
            case "Black_Chokadi":
                tempkey = "BD";
                break;
            case "2To1_FirstRow":
                tempkey = "2T1_FR";
                break;
            case "2To1_SecondRow":
                tempkey = "2T1_SR";
                break;
            case "2To1_ThirdRow":
                tempkey = "2T1_TR";
                break;
            default:
                tempkey = key; break;
        }

        return tempkey;
    }
    /// <summary>
    /// Rebuilds TicketText for a standard ticket: a fixed first line, a scene title, the ticket
    /// details, then the bets in two columns. The terminal argument is printed as Game ID, and the
    /// print itself is deferred.
    /// </summary>
    public void GenerateFileForPrint(string ticketId, float betPoints, string terminal, DateTime ticketTime)
    {
        // The layout appends with +=, so all five texts are emptied first.
        TicketText.text = "";
        Item1.text = "";
        Item2.text = "";
        Quantity1.text = "";
        Quantity2.text = "";



        // Every standard ticket starts with this line. The two coupon scenes add their own lines
        // here and get no title from the chain below.
        TicketText.text += "         LUCKY TRIPLE CHANCE LIVE\n\n";

        if (SceneManager.GetActiveScene().name == "12LuckyCards_Coupen")
        {
            TicketText.text += "           LUCKY 12 Fruit\n\n";
        }

        else if (SceneManager.GetActiveScene().name == "SpinToWin_Coupen")
        {
            TicketText.text += "           LUCKY 10 Fruit\n\n";
            TicketText.text += "       For Amusement Only\n\n";
        }

        if (SceneManager.GetActiveScene().name == "16LuckyCards")
        {
            TicketText.text += "    LUCKY 16 CARDS LIVE\n\n";
            TicketText.text += String.Format("  Game Name : LUCKY 16 CARDS\n");
        }
         else if (SceneManager.GetActiveScene().name == "12LuckyCards")
        {
            TicketText.text += "        LUCKY 12 CARDS\n\n";
            TicketText.text += String.Format("  Game Name : LUCKY 12 CARDS\n");
        }

        else if (SceneManager.GetActiveScene().name == "12LuckyCards_New")
        {
            TicketText.text += "        LUCKY 12 CARDS 2\n\n";
            TicketText.text += String.Format("  Game Name : LUCKY 12 CARDS 2\n");
        }

        else if (SceneManager.GetActiveScene().name == "DoubleChance")
        {
            TicketText.text += "    TRIPPLE CHANSE LIVE\n\n";
            TicketText.text += String.Format("  Game Name : TRIPPLE CHANSE\n");
        }
        else if (SceneManager.GetActiveScene().name == "SpinToWin")
        {
            TicketText.text += "        10 KA DUM\n\n";
            TicketText.text += String.Format("  Game Name : 10 KA DUM\n");
        }

        else if (SceneManager.GetActiveScene().name == "SpinToWin_Grand")
        {
            TicketText.text += "        GRAND CHANSE\n\n";
            TicketText.text += String.Format("  Game Name : GRAND CHANSE\n");
        }

        else if (SceneManager.GetActiveScene().name == "Sorat")
        {
            TicketText.text += "    TITLI LIVE\n\n";
            TicketText.text += String.Format("  Game Name : TITLI\n");
        }

        else if (SceneManager.GetActiveScene().name == "Roulate_00")
        {
            TicketText.text += "   ROULETTE LIVE\n\n";
            TicketText.text += String.Format("  Game Name : ROULETTE\n");
        }

        else if (SceneManager.GetActiveScene().name == "FunTarget")
        {
            TicketText.text += "  FUN TARGET LIVE\n\n";
            TicketText.text += String.Format("  Game Name : FUN TARGET\n");
        }
        else if (SceneManager.GetActiveScene().name == "FunTarget_New")
        {
            TicketText.text += "  FUN TARGET 2 LIVE\n\n";
            TicketText.text += String.Format("  Game Name : FUN TARGET 2\n");
        }
        else if (SceneManager.GetActiveScene().name == "FunTarget_Three")
        {
            TicketText.text += "  FUN TARGET TIMER LIVE\n\n";
            TicketText.text += String.Format("  Game Name : FUN TARGET TIMER\n");
        }


        // Terminal shows GS.Inst._userData.Name, while the terminal parameter appears on the Game
        // ID line.
        TicketText.text += String.Format("  Terminal : " + GS.Inst._userData.Name + "\n");
        TicketText.text += String.Format("  Game ID : " + terminal + "\n");
        TicketText.text += String.Format("  Ticket Id : " + ticketId + "\n");
        TicketText.text += String.Format("  Draw Time : " + GS.Inst.PrintDrawTime + "\n");
        // DateTime.ToString uses the current culture's general format.
        TicketText.text += String.Format("  Ticket Time : " + ticketTime.ToString() + "\n");
        // Mathf.Round rounds halves to the even neighbour, so 12.5 prints as 12 and 13.5 as 14; no
        // decimals are printed.
        TicketText.text += String.Format("  Total Point : {0}", (Mathf.Round(betPoints).ToString() + "\n\n"));

        TicketText.text += String.Format("  Item      Point      Item      Point\n");

        // counter counts only filled slots, so empty slots between filled ones do not break the
        // left/right pairing.
        int counter = 0;

        // These scenes use a fixed 11-space gap between key and amount. DoubleChance, Sorat and
        // Roulate_00 choose the gap from the key length, and any other scene prints no rows.
        if (SceneManager.GetActiveScene().name == "16LuckyCards" || SceneManager.GetActiveScene().name == "12LuckyCards" || SceneManager.GetActiveScene().name == "12LuckyCards_New" || SceneManager.GetActiveScene().name == "12LuckyCards_Coupen" || SceneManager.GetActiveScene().name == "SpinToWin" || SceneManager.GetActiveScene().name == "SpinToWin_Grand" || SceneManager.GetActiveScene().name == "SpinToWin_Coupen" || SceneManager.GetActiveScene().name == "FunTarget" || SceneManager.GetActiveScene().name == "FunTarget_New" || SceneManager.GetActiveScene().name == "FunTarget_Three")
        {
            for (int i = 0; i < betsPositionsKeys.Length; i++)
            {


                if (betsPositionsKeys[i] != "")
                {
                    counter += 1;
                    // Odd entries start a row and even entries finish it with a newline. For
                    // example, keys JD, QH and KS with bets 10, 20 and 5 give "  JD           10
                    // QH           20" and then "  KS           5" with no newline.
                    if (counter % 2 == 1)
                    {
                        TicketText.text += "  " + betsPositionsKeys[i] + "           " + betsPositionsBets[i];
                    }
                    else
                    {
                        TicketText.text += "             " + betsPositionsKeys[i] + "           " + betsPositionsBets[i] + "\n";
                    }
                }

            }
        }

        else if (SceneManager.GetActiveScene().name == "DoubleChance")
        {
            // Gap by key length: 1 character gets 13 spaces, 2 get 11 and 3 get 9, so key plus gap
            // is always 14 characters; longer keys get no gap.
            string Sp1 = "             ";
            string Sp2 = "           ";
            string Sp3 = "         ";
            for (int i = 0; i < betsPositionsKeys.Length; i++)
            {
                string tsd = "";
                if (betsPositionsKeys[i] != "")
                {
                    if (betsPositionsKeys[i].Length == 1)
                    {
                        tsd = Sp1;
                    }
                    if (betsPositionsKeys[i].Length == 2)
                    {
                        tsd = Sp2;
                    }
                    if (betsPositionsKeys[i].Length == 3)
                    {
                        tsd = Sp3;
                    }


                    counter += 1;
                    if (counter % 2 == 1)
                    {
                        TicketText.text += "  " + betsPositionsKeys[i] + tsd + betsPositionsBets[i];
                    }
                    else
                    {
                        TicketText.text += "             " + betsPositionsKeys[i] + tsd + betsPositionsBets[i] + "\n";
                    }
                }
            }
        }

        else if (SceneManager.GetActiveScene().name == "Sorat")
        {
            // Sorat gaps: up to 3 characters get 9 spaces, 4 get 10, 5 get 3, 6 get 4 and longer
            // keys get 2. For example, "SUN" is followed by 9 spaces and "SPINNING TOP" by 2.
            string Sp1 = "         ";
            string Sp2 = "          ";
            string Sp3 = "   ";
            string Sp4 = "    ";
            string Sp5 = "  ";
            for (int i = 0; i < betsPositionsKeys.Length; i++)
            {
                string tsd = "";
                if (betsPositionsKeys[i] != "")
                {
                    // The checks cover separate length ranges, so exactly one gap applies to each
                    // non-empty key.
                    if (betsPositionsKeys[i].Length <= 3)
                    {
                        tsd = Sp1;
                    }
                    if (betsPositionsKeys[i].Length == 4)
                    {
                        tsd = Sp2;
                    }
                    if (betsPositionsKeys[i].Length == 5)
                    {
                        tsd = Sp3;
                    }
                    if (betsPositionsKeys[i].Length == 6)
                    {
                        tsd = Sp4;
                    }
                    if (betsPositionsKeys[i].Length > 6)
                    {
                        tsd = Sp5;
                    }

                    counter += 1;
                    if (counter % 2 == 1)
                    {
                        TicketText.text += "  " + betsPositionsKeys[i] + tsd + betsPositionsBets[i];
                    }
                    else
                    {
                        TicketText.text += "             " + betsPositionsKeys[i] + tsd + betsPositionsBets[i] + "\n";
                    }
                }
            }
        }


        else if (SceneManager.GetActiveScene().name == "Roulate_00")
        {
            // Roulette gaps: up to 2 characters get 11 spaces, 3 get 8, 4 get 9, 5 get 6, 6 and 7
            // get 5, 8 get 4, 9 get 3, and 10 or more get 2. For example, "RD" gets 11 and
            // "2T1_FR" gets 5.
            string Sp1 = "           ";
            string Sp2 = "        ";
            string Sp3 = "         ";
            string Sp4 = "      ";
            string Sp5 = "     ";
            string Sp6 = "     ";
            string Sp7 = "    ";
            string Sp8 = "   ";
            string Sp9 = "  ";

            for (int i = 0; i < betsPositionsKeys.Length; i++)
            {
                string tsd = "";
                if (betsPositionsKeys[i] != "")
                {
                    if (betsPositionsKeys[i].Length <= 2)
                    {
                        tsd = Sp1;
                    }
                    if (betsPositionsKeys[i].Length == 3)
                    {
                        tsd = Sp2;
                    }
                    if (betsPositionsKeys[i].Length == 4)
                    {
                        tsd = Sp3;
                    }
                    if (betsPositionsKeys[i].Length == 5)
                    {
                        tsd = Sp4;
                    }
                    if (betsPositionsKeys[i].Length == 6)
                    {
                        tsd = Sp5;
                    }
                    if (betsPositionsKeys[i].Length == 7)
                    {
                        tsd = Sp6;
                    }
                    if (betsPositionsKeys[i].Length == 8)
                    {
                        tsd = Sp7;
                    }
                    if (betsPositionsKeys[i].Length == 9)
                    {
                        tsd = Sp8;
                    }
                    if (betsPositionsKeys[i].Length >= 10)
                    {
                        tsd = Sp9;
                    }

                    counter += 1;
                    if (counter % 2 == 1)
                    {
                        TicketText.text += "  " + betsPositionsKeys[i] + tsd + betsPositionsBets[i];
                    }
                    else
                    {
                        TicketText.text += "             " + betsPositionsKeys[i] + tsd + betsPositionsBets[i] + "\n";
                    }
                }

            }
        }


        // PrintFiles runs 0.4 s later through MonoBehaviour.Invoke and reads TicketText and
        // currticketId only then. If another ticket is built within that delay, every pending call
        // prints the newer text and barcode.
        Invoke(nameof(PrintFiles), 0.4F);



    }


    /// <summary>
    /// Advance-draw print: fills the arrays from card_details with keys unchanged, then prints one
    /// ticket per bet_details entry. Each ticket carries that entry's ticket_id and deal_time, with
    /// the same bets and total on all of them.
    /// </summary>
    public void GetTicketDataPrint_ADVANCE_DR(JSONObject ticketData)
    {
        if (ticketData.HasField("card_details"))
        {
            string ADv_time = "";
            string createdAt = ticketData.GetField("time_stamps").ToString().Trim(Casino_Config.Inst.trim_char_arry);
            string game_Id = ticketData.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
            string ticket_Id = "";
            float total_Bet = float.Parse(ticketData.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));


            for (int i = 0; i < betsPositionsKeys.Length; i++)
            {
                betsPositionsKeys[i] = "";
                betsPositionsBets[i] = "";
            }


            for (int x = 0; x < ticketData.GetField("card_details").keys.Count; x++)
            {
                string ch1 = ticketData.GetField("card_details").keys[x];


                betsPositionsKeys[x] = ch1;

                betsPositionsBets[x] = ticketData.GetField("card_details")[x].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            }

            DateTime ticketTime = DateTime.Parse(System.DateTime.Now.ToString());

            // A non-empty deal_time routes Generate to GenerateFileForPrint_ADV, which prints at
            // once, so the entries print one after another inside this loop. An entry whose
            // trimmed deal_time is empty goes to the standard layout and its delayed print
            // instead.
            for (int i = 0; i < ticketData.GetField("bet_details").Count; i++)
            {
                ADv_time = "";
                ADv_time = ticketData.GetField("bet_details")[i].GetField("deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
                ticket_Id = ticketData.GetField("bet_details")[i].GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);


                Generate(ticket_Id, total_Bet, game_Id, ticketTime, ADv_time);
            }
        }
        else
        {
            PreeLoader.Inst.Stop_Loader();
            CommenMSG.Inst.MSG("REPRINT", "Ticket Data Not Found!");
        }
    }
    /// <summary>
    /// Compact advance-draw layout: header, draw time, bets in the same two-column form, then
    /// points, ticket id, time and agent. Unlike the other layouts it calls PrintFiles immediately,
    /// so the text built here is exactly what gets printed.
    /// </summary>
    public void GenerateFileForPrint_ADV(string ticketId, float betPoints, string terminal, DateTime ticketTime, string DrawTime)
    {
        TicketText.text = "";
        Item1.text = "";
        Item2.text = "";
        Quantity1.text = "";
        Quantity2.text = "";

        TicketText.text += "\n\n FOR AMUSEMENT ONLY\n";
        TicketText.text += " 12 Ka Power\n";
        TicketText.text += String.Format(" Draw Time : " + DrawTime + "\n");
        TicketText.text += String.Format(" No.       Qty.        No.        Qty.\n");
        int counter = 0;
        for (int i = 0; i < betsPositionsKeys.Length; i++)
        {

            if (betsPositionsKeys[i] != "")
            {
                counter += 1;
                if (counter % 2 == 1)
                {
                    TicketText.text += "  " + betsPositionsKeys[i] + "           " + betsPositionsBets[i];
                }
                else
                {
                    TicketText.text += "             " + betsPositionsKeys[i] + "           " + betsPositionsBets[i] + "\n";
                }
            }

        }

        // Points are rounded with Mathf.Round the same way as the standard Total Point line.
        TicketText.text += String.Format("  Points : {0}", (Mathf.Round(betPoints).ToString() + "\n"));

        TicketText.text += String.Format("  " + ticketId + "\n");
        TicketText.text += String.Format("  " + ticketTime.ToString() + "\n");
        TicketText.text += String.Format("  Agent : " + GS.Inst._userData.Name + "\n");


        // PrintFiles builds the barcode path from currticketId, and that path must name a PNG
        // already saved, as Generate does before calling this method.
        currticketId = ticketId;



        PrintFiles();

    }

    /// <summary>
    /// Prints an account summary, saving the barcode for TickID before the text is built.
    /// Counter_NetToPay is printed as the heading. Only the exact text "Net To Pay" adds the
    /// commission and bonus lines and labels the final total with that text; any other value labels
    /// the total as Outstanding.
    /// </summary>
    public void Account_Data_Reprint(string TickID, string Counter_NetToPay, string from_D, string to_D, string play, string win, string comm, string Bonus, string total, string date)
    {

        DateTime ticketTime = DateTime.Parse(System.DateTime.Now.ToString());

        currticketId = TickID;
        SaveTextureAsPNG(generateBarcode(TickID), barcodePath + "\\barPlay" + currticketId + ".png");
        TicketText.text = "";
        Item1.text = "";
        Item2.text = "";
        Quantity1.text = "";
        Quantity2.text = "";
        TicketText.text += "\n\n " + Counter_NetToPay + "\n\n";
        TicketText.text += String.Format("  " + from_D + "     TO     " + to_D + "\n");

        TicketText.text += String.Format("  ===================================== \n");
        TicketText.text += String.Format("  Play :       " + play + "\n");
        TicketText.text += String.Format("  Win :       " + win + "\n");
        if (Counter_NetToPay.Equals("Net To Pay"))
        {
            TicketText.text += String.Format("  Commission : " + comm + "\n");
            TicketText.text += String.Format("  Retailer Bonus : " + Bonus + "\n");
        }

        TicketText.text += String.Format("  ===================================== \n");
        if (Counter_NetToPay.Equals("Net To Pay"))
        {
            TicketText.text += String.Format("  " + Counter_NetToPay + "       " + total + "\n");
        }
        else
        {
            TicketText.text += String.Format("  Outstanding :" + total + "\n");
        }

        TicketText.text += String.Format("  " + date + "\n");

        // Deferred like the standard ticket, so a ticket built within 0.4 s replaces this text
        // before it prints.
        Invoke(nameof(PrintFiles), 0.4F);
    }

    /// <summary>
    /// Saves the barcode PNG for ticketId, then picks the layout: an empty adv_time gives the
    /// standard ticket, and any other value gives the advance-draw ticket with adv_time as its draw
    /// time. The barcode is written first because PrintFiles loads it by path.
    /// </summary>
    public void Generate(string ticketId, float betPoints, string terminal, DateTime ticketTime, string adv_time)
    {
        currticketId = ticketId;
        SaveTextureAsPNG(generateBarcode(ticketId), barcodePath + "\\barPlay" + currticketId + ".png");

        if (adv_time == "")
        {
            GenerateFileForPrint(ticketId, betPoints, terminal, ticketTime);
        }
        else
        {
            GenerateFileForPrint_ADV(ticketId, betPoints, terminal, ticketTime, adv_time);
        }
    }


    /// <summary>
    /// Prints a retailer summary from report JSON; a null payload only stops the loader and
    /// returns.
    /// </summary>
    public void GenerateFileForPrint_REPORT(JSONObject data)
    {
        if (data == null)
        {
            PreeLoader.Inst.Stop_Loader();
            return;
        }

        Debug.Log("GEN DATA:" + data);
        string user_Name = data.GetField("user_name").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        string play_amount = data.GetField("play_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        string win_amount = data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        string claim_amount = data.GetField("claim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        string commission_amount = data.GetField("commission_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        string ntp_amount = data.GetField("ntp_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);


        DateTime ticketTime = DateTime.Parse(System.DateTime.Now.ToString());

        // From Date and To Date both show the same current time.
        string Fromdate = ticketTime.ToString();
        string tdate = ticketTime.ToString();

        // The barcode for this report uses a fixed id rather than a ticket id, and currticketId
        // keeps it for PrintFiles.
        currticketId = "AAA122AA";
        Texture2D _texture = generateBarcode(currticketId);
        Debug.Log(barcodePath + "\\barPlay" + currticketId + ".png");
        SaveTextureAsPNG(_texture, barcodePath + "\\barPlay" + currticketId + ".png");

        TicketText.text = "";
        Item1.text = "";
        Item2.text = "";
        Quantity1.text = "";
        Quantity2.text = "";

        TicketText.text += "        For Amusement Only\n\n";
        TicketText.text += "            LUCKY TRIPLE CHANCE LIVE\n\n";
        TicketText.text += String.Format("  Retailer Name : " + user_Name + "\n");
        TicketText.text += String.Format("  From Date : " + Fromdate + "\n");
        TicketText.text += String.Format("  To Date : " + tdate + "\n");
        TicketText.text += String.Format("  Sale Point : " + play_amount + "\n");
        TicketText.text += String.Format("  Win Point : " + win_amount + "\n");
        TicketText.text += String.Format("  Claim Point : " + claim_amount + "\n");
        TicketText.text += String.Format("  Commi Point : " + commission_amount + "\n");
        TicketText.text += String.Format("  NTP Point : " + ntp_amount + "\n");

        Invoke(nameof(PrintFiles), 0.4F);



    }

    /// <summary>
    /// Passes the text, the logo from StreamingAssets, the barcode path for currticketId and a
    /// value derived from the line count to SmartPrinter.PrintDocument, then stops the loader.
    /// </summary>
    public void PrintFiles()
    {
        // Counts the pieces between '\n' characters, so a trailing newline adds one; for example,
        // 20 pieces pass 20 * 11 = 220 to PrintDocument.
        var txtlength = TicketText.text.Split('\n').Length;
        smartPrinter.PrintDocument(TicketText.text, Application.dataPath + "\\StreamingAssets\\logo.png", 400, barcodePath + "\\barPlay" + currticketId + ".png", txtlength * 11, 35, 7);
        PreeLoader.Inst.Stop_Loader();


    }

    /// <summary>
    /// Prints barcode.png from a folder under C:\Users named by the FolderName preference, on the
    /// printer named by PrinterNameCutter. It does this by starting an external program with /pt,
    /// the quoted image path and the quoted printer name.
    /// </summary>
    public void PrintBarcode()
    {
        // Quotes are stripped from the stored values so that the quoting added below is not
        // doubled.
        string cutterPrinterName = PlayerPrefs.GetString("PrinterNameCutter", "").Replace("\"", "");
        string barcodeImagePath = "C:\\Users\\" + PlayerPrefs.GetString("FolderName", "").Replace("\"", "") + "\\barcode.png";
        string printerName = "\"" + cutterPrinterName + "\"";

        string arguments = "/pt " + "\"" + barcodeImagePath + "\"" + " " + printerName;
        string command = "mspaint " + arguments;

        // The command string is only logged; the process receives FileName and Arguments
        // separately.
        Debug.Log(command);

        try
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.FileName = "mspaint";
            process.StartInfo.Arguments = arguments;
            process.EnableRaisingEvents = true;
            process.Start();
            // WaitForExit blocks the calling thread until the program exits; called from a Unity
            // callback, this stops frame updates in the meantime.
            process.WaitForExit();
        }
        catch (Exception e)
        {
            Debug.Log("kgjsdkahg3");
            Debug.Log(e);
        }



    }
    /// <summary>
    /// Same as the five-argument overload with an empty adv_time: the barcode is saved first, then
    /// the standard layout is built.
    /// </summary>
    public void Generate(string ticketId, float betPoints, string terminal, DateTime ticketTime)
    {
        currticketId = ticketId;
        Texture2D _texture = generateBarcode(ticketId);
        Debug.Log(barcodePath + "\\barPlay" + currticketId + ".png");
        SaveTextureAsPNG(_texture, barcodePath + "\\barPlay" + currticketId + ".png");
        GenerateFileForPrint(ticketId, betPoints, terminal, ticketTime);
    }

    #region BarcodeGenerator
    /// <summary>
    /// Crops a 155x50 block that starts at column 50, row 0 of the source, which is columns 50 to
    /// 204 of the 256x50 barcode, then encodes it as PNG and writes it, replacing any file at that
    /// path. The source must be at least 205 pixels wide and 50 high, or GetPixels throws.
    /// </summary>
    public static void SaveTextureAsPNG(Texture2D _texture, string _fullPath)
    {

        Debug.Log($"{_texture.width} : {_texture.height}");
        Color[] clr = _texture.GetPixels(50, 0, 155, 50);

        // The new texture matches the cropped block, because SetPixels needs exactly one colour
        // per pixel.
        Texture2D _texture1 = new Texture2D(155, 50);
        _texture1.SetPixels(clr);
        _texture1.Apply();
        _texture.Apply();

        Debug.Log($"{_texture1.width} : {_texture1.height}");

        byte[] _bytes = _texture1.EncodeToPNG();
        System.IO.File.WriteAllBytes(_fullPath, _bytes);

        Debug.Log($"{_bytes.Length / 1024 }Kb was saved as: {_fullPath}");
        Debug.Log("BRESPONSE RECIEVED 1");


    }

    /// <summary>
    /// Renders text as a Code 128 barcode with ZXing, returned as Color32 pixels. The size travels
    /// in a QrCodeEncodingOptions object, whose Width and Height come from the shared
    /// EncodingOptions base class.
    /// </summary>
    private static Color32[] Encode(string textForEncoding, int width, int height)
    {
        var writer = new BarcodeWriter
        {
            Format = BarcodeFormat.CODE_128,
            Options = new QrCodeEncodingOptions
            {
                Height = height,
                Width = width
            }
        };
        return writer.Write(textForEncoding);
    }

    /// <summary>
    /// Creates a 256x50 texture and fills it with the encoded barcode. The texture's own width and
    /// height are passed to Encode because SetPixels32 needs an array that covers every pixel, and
    /// Apply commits the change before the texture is cropped and saved.
    /// </summary>
    public Texture2D generateBarcode(string text)
    {
        var encoded = new Texture2D(256, 50);
        var color32 = Encode(text, encoded.width, encoded.height);
        encoded.SetPixels32(color32);
        encoded.Apply();
        return encoded;
    }
    #endregion
}
