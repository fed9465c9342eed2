/*
 * Plays full rounds of the two ten-number spin games against the test server and checks the board,
 * bet totals, spin result, claims, history, report and printed tickets. Each test joins through
 * Join, which boots, logs in and waits for the game scene and its game id. Bets are built with
 * Chip and Mouse on board cells and sent with Bet, which waits for the exact new balance and a new
 * print and returns the ticket id. The history helpers Rows, Row and Status later find those ids.
 * Balances are asserted as exact offsets from the round's starting chips, so every step depends on
 * the bets placed before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Games.Tests
{
    // Spin To Win Coupen (scene 17, SINGLE_CHANCE_TWO_*) and Grand Chance (scene 18, SINGLE_CHANCE_THREE_*) against the stand-in server;
    // the number cells "0".."9" (under "Board"), Even/Odd and the chips (under "Chips") are in the scene files
    [Collection("server")]
    public class SpinToWinCoupenGrandTests : PlayerTest
    {
        public SpinToWinCoupenGrandTests(ServerFixture server) : base(server) { }

        /// <summary>
        /// The ten board cell names in order, used to put a chip on every number.
        /// </summary>
        static readonly string[] Numbers = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };

        /// <summary>
        /// C and G return the Coupen and Grand managers' Inst. Join's lambdas null-check them, so
        /// they can be read before the scene has loaded.
        /// </summary>
        static Spintowin_Manager_Coupen C { get { return Spintowin_Manager_Coupen.Inst; } }
        static Spintowin_Manager_Grand G { get { return Spintowin_Manager_Grand.Inst; } }

        /// <summary>
        /// Boots, logs in with the account both games use and clicks the Home button. It then waits
        /// until scene is active and the manager's game id text is filled; gameId returns null
        /// while the manager is absent, which the wait treats as not ready.
        /// </summary>
        void Join(string button, string scene, Func<Text> gameId)
        {
            Boot();
            Login("spincoupengrand", "spin123");
            Commands.Click("HomeHendler." + button, "");
            Until(() => Scene == scene && gameId() != null && gameId().text != "");
        }

        /// <summary>
        /// A number cell is found by name under the Board object of the loaded scene.
        /// </summary>
        static GameObject Cell(string n) { return GameObject.Find("Board").transform.Find(n).gameObject; }

        /// <summary>
        /// Empty when nothing is on that number, otherwise the total staked on it; CouponCell and
        /// GrandCell differ only in the cell component read.
        /// </summary>
        static string CouponCell(string n) { return Cell(n).GetComponent<_0To9_NumberHendler_Coupen>().Txt_MyBet.text; }

        static string GrandCell(string n) { return Cell(n).GetComponent<_0To9_NumberHendler_Grand>().Txt_MyBet.text; }

        /// <summary>
        /// Button 0 is a left click, which adds a chip, and 1 a right click, which removes one; two
        /// frames then run before the caller reads the board.
        /// </summary>
        static void Mouse(GameObject target, int button = 0)
        {
            StandIn.Click(target, button);
            StandIn.Frame();
            StandIn.Frame();
        }

        /// <summary>
        /// Invokes the chip button's onClick directly; new hides the Chip member inherited from
        /// PlayerTest.
        /// </summary>
        new static void Chip(string value) { GameObject.Find("Chips").transform.Find(value).GetComponent<Button>().onClick.Invoke(); }

        static double Chips { get { return GS.Inst._userData.TotalChips; } }

        /// <summary>
        /// Text of the last ticket sent to PrintingManager; Bet compares it before and after to
        /// detect a new print.
        /// </summary>
        static string Printed { get { return PrintingManager.Instance.TicketText.text; } }

        // Sends the bet and waits for the wallet; returns the printed ticket id
        static string Bet(string manager, double balanceAfter)
        {
            // Captured first so the wait only ends on a new ticket, not the previous bet's.
            string before = Printed;
            Commands.Click(manager + ".BET_SEND", "");
            // balanceAfter must match exactly, e.g. start - 100 after a first bet of 100.
            Until(() => Chips == balanceAfter && Printed != before);
            // If the print has no Ticket Id line, Groups[1].Value is an empty string.
            return Regex.Match(Printed, @"Ticket Id : (\w+)").Groups[1].Value;
        }

        static List<T> Rows<T>() where T : Component
        {
            // History rows are the children of Game_InfoContent that carry a T component; other
            // children are dropped.
            Transform content = GameObject.Find("Game_InfoContent").transform;
            return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<T>()).Where(r => r != null).ToList();
        }

        /// <summary>
        /// Null while the ticket isn't listed, e.g. during a rebuild.
        /// </summary>
        static T Row<T>(string ticket) where T : Component { return Rows<T>().FirstOrDefault(r => Txt(r, "TxtTick_ID") == ticket); }

        /// <summary>
        /// Row is searched twice, once for the null check and once for the status read.
        /// </summary>
        static string Status<T>(string ticket) where T : Component { return Row<T>(ticket) == null ? null : Txt(Row<T>(ticket), "Txt_Status"); }

        static void OtherDay(string info)
        {
            // Picks day 2 on the 1st and day 1 otherwise, so the day is never today. Setting it as
            // both from and to gives a range without today's bets.
            string other = (DateTime.Now.Day == 1 ? 2 : 1).ToString();
            Commands.Click(info + ".CLICK_FROM_CALANDR", "");
            Commands.Click("CalendarController.OnDateItemClick", other);
            Commands.Click(info + ".CLICK_TO_CALANDER", "");
            Commands.Click("CalendarController.OnDateItemClick", other);
        }

        /// <summary>
        /// Half a second of frames lets open and close scale animations finish before localScale is
        /// asserted.
        /// </summary>
        static void Tween() { StandIn.RunFor(0.5f); }

        [Fact]
        public void Coupen_round_board_even_odd_bets_spin_win_claims_history_and_report()
        {
            Join("BTN_SpinToWin_Coupen", "SpinToWin_Coupen", () => C == null ? null : C.TxtGameID);
            // join: timer, the last 10 results ("N|X|time", newest last), balance and name
            Assert.True(Spintowin_TimerHendler_Coupen.Inst.TimerCountEndAmount > 0);
            var strip = Spintowin_History_Coupen.Inst.WIn_History_List.Select(h => h.GetComponent<Spintowin_histCard_Coupen>()).ToList();
            Assert.All(strip, s => Assert.Matches(@"^\d$", s.TxtCard_No.text));
            // strip[9] is the newest result; its time reads as hh:mm with AM or PM.
            Assert.Matches(@"^\d\d:\d\d [AP]M$", strip[9].Txt_Time.text);
            Assert.Equal(Chips.ToString(), C.TxtTotalBalance.text);
            Assert.Equal("spincoupengrand", C.TXT_USERNAME.text);
            // Auto-claim is turned off through both the toggle and its AC handler, so the wins of
            // A and B are left to claim later.
            Commands.Type("Spintowin_Manager_Coupen.Toggle_AC", "false");
            Commands.Click("Spintowin_Manager_Coupen.AC", "false");

            // the board locks 10 s before the draw: keep the client's clock near the server's while betting
            StandIn.FrameTime = 0.005f;
            // FrameTime is static, so finally restores 1/30 s even when an assertion fails.
            try
            {
                // At least 13 on the timer leaves some margin before the lock for all the bets
                // below.
                Until(() => C.CLICK_ACTION && Spintowin_TimerHendler_Coupen.Inst.TimerCountEndAmount >= 13, 25);
                double start = Chips;

                // chip 10 starts selected; chip 50, left click adds, right click removes, clear empties the board
                Assert.Equal(10, C.Selected_Bet_Amount);
                // With chip 50, two left clicks on 3 make 50 + 50 = 100. A left then a right click
                // on 5 leaves it empty, so the play total is 100.
                Chip("50");
                Assert.Equal(50, C.Selected_Bet_Amount);
                Mouse(Cell("3"));
                Mouse(Cell("3"));
                Mouse(Cell("5"));
                Mouse(Cell("5"), 1);
                Assert.Equal("100", CouponCell("3"));
                Assert.Equal("", CouponCell("5"));
                Assert.Equal("100", C.TxtPlayChips.text);
                Commands.Click("Spintowin_Manager_Coupen.CLICK_CLEAR", "");
                Assert.Equal("", CouponCell("3"));

                // A: Even + Odd with chip 10 cover all ten (printed); B: repeat and double it; X: one number, cancelled below
                Chip("10");
                // Even with chip 10 puts 10 on the even numbers only, so 8 has 10 and 7 nothing;
                // Odd covers the rest, 10 x 10 = 100.
                Mouse(GameObject.Find("Even"));
                Assert.Equal("10", CouponCell("8"));
                Assert.Equal("", CouponCell("7"));
                Mouse(GameObject.Find("Odd"));
                Assert.Equal("100", C.TxtPlayChips.text);
                // Bet A costs 100 and leaves the board empty after sending.
                string a = Bet("Spintowin_Manager_Coupen", start - 100);
                Assert.Equal("Bet successfully placed", C.TxtAdminText.text);
                Assert.Contains("LUCKY 10 Fruit", Printed);
                Assert.Contains("Total Point : 100", Printed);
                Assert.Equal("", CouponCell("1"));
                // Repeat restores A's 10 per number and double makes it 20, 200 in all. B leaves
                // start - 300, and X (10 on 7) leaves start - 310.
                Commands.Click("Spintowin_Manager_Coupen.CLICK_REPET", "");
                Commands.Click("Spintowin_Manager_Coupen.CLICK_DOUBLE", "");
                Assert.Equal("20", CouponCell("7"));
                Assert.Equal("200", C.TxtPlayChips.text);
                string b = Bet("Spintowin_Manager_Coupen", start - 300);
                Mouse(Cell("7"));
                string x = Bet("Spintowin_Manager_Coupen", start - 310);

                // a bet over the balance is refused: chips placed, the cancel of X refreshes the balance shown, more chips on top
                Chip("500");
                Mouse(GameObject.Find("Even"));
                Commands.Click("Spintowin_GameInfo_Coupen.OPEN_INFO_SCREEN", "");
                Until(() => Row<Spintowin_PFB_Hist_Coupen>(x) != null);
                // Cancelling X from its selected row while the round is open refunds 10, bringing
                // start - 310 back to start - 300.
                Row<Spintowin_PFB_Hist_Coupen>(x).ON_ROW_Click();
                Commands.Click("Spintowin_GameInfo_Coupen.CLICK_CENCEL_BET", "");
                Until(() => Status<Spintowin_PFB_Hist_Coupen>(x) == "Canceled" && Chips == start - 300);
                Commands.Click("Spintowin_GameInfo_Coupen.CLOSE_INFO_SCREEN", "");
                // The info screen finishes closing before the board is clicked again.
                Tween();
                Mouse(GameObject.Find("Odd"));
                Commands.Click("Spintowin_Manager_Coupen.CLICK_DOUBLE", "");
                // With Odd added and the stake doubled, the total exceeds the balance, which must
                // stay at start - 300 after the refusal.
                Assert.True(int.Parse(C.TxtPlayChips.text) > Chips);
                Commands.Click("Spintowin_Manager_Coupen.BET_SEND", "");
                Until(() => Message.Contains("Insufficient balance"));
                Assert.Equal(start - 300, Chips);
                // Clear drops the refused chips so they aren't sent with the next bet.
                Commands.Click("Spintowin_Manager_Coupen.CLICK_CLEAR", "");

                // D: auto-claim on, all ten with chip 5: paid at once
                Commands.Type("Spintowin_Manager_Coupen.Toggle_AC", "true");
                Commands.Click("Spintowin_Manager_Coupen.AC", "true");
                Chip("5");
                Mouse(GameObject.Find("Even"));
                Mouse(GameObject.Find("Odd"));
                // D is 5 on each of the ten numbers, 50 in all, leaving start - 350.
                string d = Bet("Spintowin_Manager_Coupen", start - 350);
                // Back to the 1/30 s step before waiting for the draw.
                StandIn.FrameTime = 1f / 30f;

                // spin and result: the spinner plays the drawn number, the strip ends with it, the win popup shows the round's win
                Until(() => C.TotalWin_Chips > 0, 25);
                string won = C.Win_Number;
                Assert.True(SpinToWIn_NewSpinner_Coupen.Inst.SpinAnimator.GetCurrentAnimatorStateInfo(0).IsName(won));
                // m is X_Value, never below 1. In the asserted figures a winning stake pays 9
                // times itself times m.
                int m = Math.Max(1, int.Parse(C.X_Value));
                // Every live bet covers the drawn number: A's 10 gives 90, B's 20 gives 180 and
                // D's 5 gives 45, so 315 x m; X was cancelled.
                Assert.Equal(315 * m, C.TotalWin_Chips);
                Assert.Contains("TXT_WON_AMOUNT = " + 315 * m, Show("Spintowin_Congratulation_Coupen"));
                Until(() => Spintowin_Congratulation_Coupen.Inst.transform.localScale.x > 0);
                Assert.Equal(won, strip[9].TxtCard_No.text);
                Assert.Equal("WIN : ₹" + 315 * m, C.TxtWinChips.text);
                // Only D, placed with auto-claim on, is paid at once: start - 350 + 45 x m.
                Until(() => Chips == start - 350 + 45 * m);

                // history: statuses, details of a row, reprint fetched from the server, filtered by dates
                Commands.Click("Spintowin_GameInfo_Coupen.OPEN_INFO_SCREEN", "");
                // D is already Claim and A is still Not claim; the four rows are A, B, X and D.
                Until(() => Status<Spintowin_PFB_Hist_Coupen>(d) == "Claim" && Status<Spintowin_PFB_Hist_Coupen>(a) == "Not claim");
                Assert.Equal(4, Rows<Spintowin_PFB_Hist_Coupen>().Count);
                // Ticket ids are ten upper-case letters or digits.
                Assert.Matches("^[0-9A-Z]{10}$", a);
                Row<Spintowin_PFB_Hist_Coupen>(b).ON_ROW_Click();
                Commands.Click("Spintowin_GameInfo_Coupen.OPEN_FULL_DETAILS", "");
                Tween();
                Assert.Equal(1f, GameObject.Find("FullDetailsBox").transform.localScale.x);
                Assert.Equal(b, Txt(Spintowin_GameInfo_Coupen.Inst, "Txt_TicketID_Details"));
                // B's win is 20 x 9 = 180 x m.
                Assert.Equal("₹" + 180 * m, Txt(Spintowin_GameInfo_Coupen.Inst, "Txt_Won_Details"));
                Commands.Click("Spintowin_GameInfo_Coupen.CLOSE_DETAILS_POP", "");
                // The reprint of B must carry its id and its 200 points.
                Commands.Click("Spintowin_GameInfo_Coupen.CLICL_REPRINT", "");
                Until(() => Printed.Contains("Ticket Id : " + b) && Printed.Contains("Total Point : 200"));
                // A range on another day empties the list, and refresh brings back the four rows.
                OtherDay("Spintowin_GameInfo_Coupen");
                Commands.Click("Spintowin_GameInfo_Coupen.CLICL_VIEW", "");
                Until(() => Rows<Spintowin_PFB_Hist_Coupen>().Count == 0);
                Commands.Click("Spintowin_GameInfo_Coupen.CLICK_REFRESH", "");
                Until(() => Rows<Spintowin_PFB_Hist_Coupen>().Count == 4);

                // claim by typed ticket id, then claim all from the history
                Commands.Click("Spintowin_GameInfo_Coupen.CLOSE_INFO_SCREEN", "");
                // Claiming A by typed id pays 90 x m: 45 + 90 = 135 x m above start - 350.
                ClaimTyped("Spintowin_Manager_Coupen", a);
                Until(() => Show("Spintowin_Congratulation_Coupen").Contains("TXT_WON_AMOUNT = " + 90 * m));
                Until(() => Chips == start - 350 + 135 * m);
                Commands.Click("Spintowin_GameInfo_Coupen.OPEN_INFO_SCREEN", "");
                // Claim all pays B, the only unclaimed winner left, adding 180 x m to reach 315 x
                // m.
                Commands.Click("Spintowin_GameInfo_Coupen.CLICK_ALL_CLAIM", "");
                Until(() => Status<Spintowin_PFB_Hist_Coupen>(b) == "Claim" && Status<Spintowin_PFB_Hist_Coupen>(a) == "Claim");
                Until(() => Chips == start - 350 + 315 * m);

                // a bet of a drawn round can no longer be cancelled
                Row<Spintowin_PFB_Hist_Coupen>(a).ON_ROW_Click();
                Commands.Click("Spintowin_GameInfo_Coupen.CLICK_CENCEL_BET", "");
                Until(() => Message.Contains("can not be cancelled"));

                // report: the tab, its print, the report button
                Commands.Click("Spintowin_GameInfo_Coupen.CLICK_GAME_REPORT", "");
                // Play is 100 + 200 + 50 = 350, with X's 10 not counted once cancelled; the win is
                // 315 x m.
                Until(() => StandIn.Find<Spintowin_PFB_Report_Coupen>() != null && Show("Spintowin_PFB_Report_Coupen").Contains("TxtPlay = 350"));
                Assert.Contains("TxtWin = " + 315 * m, Show("Spintowin_PFB_Report_Coupen"));
                Commands.Click("Spintowin_GameInfo_Coupen.CLICL_REPRINT", "");
                Until(() => Printed.Contains("Retailer Name : spincoupengrand"));
                Commands.Click("Spintowin_GameInfo_Coupen.CLOSE_INFO_SCREEN", "");
                Tween();
                // Closing scales the info screen to 0; BTN_REPORT reopens it at scale 1 with the
                // report header shown.
                Assert.Equal(0f, Spintowin_GameInfo_Coupen.Inst.transform.localScale.x);
                Commands.Click("Spintowin_GameInfo_Coupen.BTN_REPORT", "");
                Tween();
                Assert.Equal(1f, Spintowin_GameInfo_Coupen.Inst.transform.localScale.x);
                Assert.Equal(1f, GameObject.Find("DetailsHeader_Report").transform.localScale.x);
                Commands.Click("Spintowin_GameInfo_Coupen.CLOSE_INFO_SCREEN", "");

                // claims of a claimed, an unknown (typed) and a cancelled ticket (scanner) give an error
                ClaimTyped("Spintowin_Manager_Coupen", a);
                Until(() => Message.Contains("TICKET CLAIM ERROR") && Message.Contains("Ticket already claimed"));
                // An id in the right ten-character format that the server answers as invalid.
                ClaimTyped("Spintowin_Manager_Coupen", "ZZZZZZZZZZ");
                Until(() => Message.Contains("Invalid ticket id"));
                // Typing into the scanner field submits the claim, here for the cancelled ticket
                // X.
                Commands.Type("ScaneTicket.Input_Claim_Ticket", x);
                Until(() => Message.Contains("Ticket is cancelled"));
                // None of the refused claims changes the balance.
                Assert.Equal(start - 350 + 315 * m, Chips);
            }
            finally
            {
                StandIn.FrameTime = 1f / 30f;
            }
        }

        [Fact]
        public void Coupen_print_and_auto_claim_toggles_are_kept_and_leave_to_home()
        {
            Join("BTN_SpinToWin_Coupen", "SpinToWin_Coupen", () => C == null ? null : C.TxtGameID);
            // Both toggles are turned off and the game is closed. After reopening, Show prints
            // each toggle as [ ], meaning unchecked.
            Commands.Type("Spintowin_Manager_Coupen.Toggle_P", "false");
            Commands.Click("Spintowin_Manager_Coupen.Print_ON_OFF", "Toggle_P");
            Commands.Type("Spintowin_Manager_Coupen.Toggle_AC", "false");
            Commands.Click("Spintowin_Manager_Coupen.AC", "false");
            Commands.Click("Spintowin_Manager_Coupen.CLOSE_GAME", "");
            Until(() => Scene == "Home");
            Commands.Click("HomeHendler.BTN_SpinToWin_Coupen", "");
            Until(() => Scene == "SpinToWin_Coupen" && C != null && C.TxtGameID.text != "");
            Assert.Contains("Toggle_P = [ ]", Show("Spintowin_Manager_Coupen"));
            Assert.Contains("Toggle_AC = [ ]", Show("Spintowin_Manager_Coupen"));
        }

        [Fact]
        public void Grand_round_board_auto_bet_spin_scanner_claims_history_report_and_leave()
        {
            Join("BTN_SpinToWin_GrandChanse", "SpinToWin_Grand", () => G == null ? null : G.TxtGameID);
            // join: timer, the last 10 results, balance
            Assert.True(Spintowin_TimerHendler_Grand.Inst.TimerCountEndAmount > 0);
            var strip = Spintowin_History_Grand.Inst.WIn_History_List.Select(h => h.GetComponent<Spintowin_histCard_Grand>()).ToList();
            Assert.All(strip, s => Assert.Matches(@"^\d$", s.TxtCard_No.text));
            // The Grand card keeps its time in Txt_Hist_Time.
            Assert.Matches(@"^\d\d:\d\d [AP]M$", strip[9].Txt_Hist_Time.text);
            Assert.Equal(Chips.ToString(), G.TxtTotalBalance.text);

            StandIn.FrameTime = 0.005f;
            try
            {
                Until(() => G.CLICK_ACTION && Spintowin_TimerHendler_Grand.Inst.TimerCountEndAmount >= 13, 25);
                double start = Chips;

                // chip 5 starts selected; chip 10, left click adds, right click removes, clear empties the board
                Assert.Equal(5, G.Selected_Bet_Amount);
                Chip("10");
                Mouse(Cell("3"));
                Mouse(Cell("3"));
                Mouse(Cell("7"));
                Mouse(Cell("7"), 1);
                Assert.Equal("20", GrandCell("3"));
                Assert.Equal("", GrandCell("7"));
                Commands.Click("Spintowin_Manager_Grand.CLICK_CLEAR", "");
                Assert.Equal("", GrandCell("3"));

                // L3, L7 with auto-claim on (one of them loses); then auto-claim off: W all ten, R repeat + double, X cancelled below
                Commands.Type("Spintowin_Manager_Grand.Toggle_AC", "true");
                // With auto-claim on, L3 and L7 each put 10 on one number (start - 10, then start
                // - 20); one number is drawn, so at most one of them wins.
                Commands.Click("Spintowin_Manager_Grand.AC", "true");
                Mouse(Cell("3"));
                string l3 = Bet("Spintowin_Manager_Grand", start - 10);
                // The Grand ticket carries its own header.
                Assert.Contains("GRAND CHANSE", Printed);
                Mouse(Cell("7"));
                string l7 = Bet("Spintowin_Manager_Grand", start - 20);
                Commands.Type("Spintowin_Manager_Grand.Toggle_AC", "false");
                Commands.Click("Spintowin_Manager_Grand.AC", "false");
                // W is 10 on every number, 100 in all (start - 120). R repeats and doubles it, 200
                // (start - 320), and X is 10 on 1 (start - 330).
                foreach (string n in Numbers) Mouse(Cell(n));
                string w = Bet("Spintowin_Manager_Grand", start - 120);
                Commands.Click("Spintowin_Manager_Grand.CLICK_REPET", "");
                Commands.Click("Spintowin_Manager_Grand.CLICK_DOUBLE", "");
                Assert.Equal("20", GrandCell("9"));
                string r = Bet("Spintowin_Manager_Grand", start - 320);
                Mouse(Cell("1"));
                string x = Bet("Spintowin_Manager_Grand", start - 330);

                // chips left on the board are sent by the timer in the last 10 s
                Chip("5");
                // Chip 5 on all ten, 50 in all, left unsent while the timer is still above 10.
                foreach (string n in Numbers) Mouse(Cell(n));
                Assert.True(Spintowin_TimerHendler_Grand.Inst.TimerCountEndAmount > 10);
                // The timer sends the chips itself: the balance drops to start - 380 and a
                // 50-point ticket prints, whose id ab is read from the print.
                Until(() => Chips == start - 380 && Printed.Contains("Total Point : 50"), 10);
                string ab = Regex.Match(Printed, @"Ticket Id : (\w+)").Groups[1].Value;
                Assert.Equal("", GrandCell("0"));

                // cancel X from the history while the round is open
                Commands.Click("Spintowin_GameInfo_Grand.OPEN_INFO_SCREEN", "");
                Until(() => Row<Spintowin_PFB_Hist_Grand>(x) != null);
                Row<Spintowin_PFB_Hist_Grand>(x).ON_ROW_Click();
                Commands.Click("Spintowin_GameInfo_Grand.CLICK_CENCEL_BET", "");
                // Cancelling X refunds 10, taking start - 380 to start - 370.
                Until(() => Status<Spintowin_PFB_Hist_Grand>(x) == "Canceled" && Chips == start - 370);
                Commands.Click("Spintowin_GameInfo_Grand.CLOSE_INFO_SCREEN", "");
                StandIn.FrameTime = 1f / 30f;

                // spin and result: the win shows in the popup and the win text; the winner of L3/L7 was paid at once
                Until(() => G.TotalWin_Chips > 0, 25);
                string won = G.Win_Number;
                int m = Math.Max(1, int.Parse(G.X_Value));
                // wl is the auto-claimed win of L3 or L7, 10 x 9 = 90 x m when 3 or 7 is drawn,
                // else 0. lost is L7 when 3 is drawn, otherwise L3.
                int wl = won == "3" || won == "7" ? 90 * m : 0;
                string lost = won == "3" ? l7 : l3;
                // Round win: W 90 + R 180 + ab 45 = 315 x m, plus wl.
                Assert.Equal(315 * m + wl, G.TotalWin_Chips);
                Assert.Equal("WIN : ₹" + (315 * m + wl), G.TxtWinChips.text);
                Until(() => Spintowin_Congratulation_Grand.Inst.transform.localScale.x > 0);
                Until(() => strip[9].TxtCard_No.text == won);
                // Only the auto-claim bet was paid at once: start - 370 + wl.
                Until(() => Chips == start - 370 + wl);

                // claim through the scanner field; a losing and an unknown ticket give an error
                Commands.Type("Spintowin_ScanTicket_Grand.Input_Claim_Ticket", w);
                Until(() => Chips == start - 370 + wl + 90 * m);
                Assert.Contains("TXT_WON_AMOUNT = " + 90 * m, Show("Spintowin_Congratulation_Grand"));
                Commands.Type("Spintowin_ScanTicket_Grand.Input_Claim_Ticket", lost);
                Until(() => Message.Contains("This ticket did not win"));
                Commands.Type("Spintowin_ScanTicket_Grand.Input_Claim_Ticket", "ZZZZZZZZZZ");
                Until(() => Message.Contains("Invalid ticket id"));

                // history (the claim refreshed it): statuses, details, local reprint, dates; claim of the selected row, then claim all
                Until(() => Status<Spintowin_PFB_Hist_Grand>(w) == "Claim");
                // Unity's == null is true for a destroyed component, so a row taken before the
                // screen opens reads null once the list has been rebuilt.
                var stale = Rows<Spintowin_PFB_Hist_Grand>()[0];
                Commands.Click("Spintowin_GameInfo_Grand.OPEN_INFO_SCREEN", "");
                Until(() => stale == null && Status<Spintowin_PFB_Hist_Grand>(r) == "Not claim" && Status<Spintowin_PFB_Hist_Grand>(lost) == "Loss");
                // Six rows: L3, L7, W, R, X and ab.
                Assert.Equal(6, Rows<Spintowin_PFB_Hist_Grand>().Count);
                Row<Spintowin_PFB_Hist_Grand>(r).ON_ROW_Click();
                Commands.Click("Spintowin_GameInfo_Grand.OPEN_FULL_DETAILS", "");
                Tween();
                Assert.Equal(1f, GameObject.Find("FullDetailsBox").transform.localScale.x);
                Assert.Equal(r, Txt(Spintowin_GameInfo_Grand.Inst, "Txt_TicketID_Details"));
                // R's win is 20 x 9 = 180 x m.
                Assert.Equal("₹" + 180 * m, Txt(Spintowin_GameInfo_Grand.Inst, "Txt_Won_Details"));
                Commands.Click("Spintowin_GameInfo_Grand.CLOSE_DETAILS_POP", "");
                Commands.Click("Spintowin_GameInfo_Grand.CLICL_REPRINT", "");
                Until(() => Printed.Contains("Ticket Id : " + r) && Printed.Contains("Total Point : 200"));
                stale = Rows<Spintowin_PFB_Hist_Grand>()[0];
                Commands.Click("Spintowin_GameInfo_Grand.CLICK_FROM_CALANDR", "");
                // Only the from date changes here, and view still lists all six rows once the list
                // is rebuilt.
                Commands.Click("CalendarController.OnDateItemClick", "1");
                Commands.Click("Spintowin_GameInfo_Grand.CLICL_VIEW", "");
                Until(() => stale == null && Rows<Spintowin_PFB_Hist_Grand>().Count == 6);
                Row<Spintowin_PFB_Hist_Grand>(r).ON_ROW_Click();
                // The single claim pays R: 90 + 180 = 270 x m above start - 370 + wl.
                Commands.Click("Spintowin_GameInfo_Grand.CLICL_SINGLE_CLAIM", "");
                Until(() => Status<Spintowin_PFB_Hist_Grand>(r) == "Claim");
                Until(() => Chips == start - 370 + wl + 270 * m);
                // Claim all pays the remaining ab, 45 x m, reaching 315 x m.
                Commands.Click("Spintowin_GameInfo_Grand.CLICK_ALL_CLAIM", "");
                Until(() => Status<Spintowin_PFB_Hist_Grand>(ab) == "Claim");
                Until(() => Chips == start - 370 + wl + 315 * m);

                // report and its print
                Commands.Click("Spintowin_GameInfo_Grand.CLICK_GAME_REPORT", "");
                // Play is 10 + 10 + 100 + 200 + 50 = 370, with X not counted; the win is 315 x m
                // plus wl.
                Until(() => StandIn.Find<Spintowin_PFB_Report_Grand>() != null && Show("Spintowin_PFB_Report_Grand").Contains("TxtPlay = 370"));
                Assert.Contains("TxtWin = " + (315 * m + wl), Show("Spintowin_PFB_Report_Grand"));
                Commands.Click("Spintowin_GameInfo_Grand.CLICL_REPRINT", "");
                Until(() => Printed.Contains("Retailer Name : spincoupengrand"));
                Commands.Click("Spintowin_GameInfo_Grand.CLOSE_INFO_SCREEN", "");

                // leave to Home
                Commands.Click("Spintowin_Manager_Grand.CLOSE_GAME", "");
                Until(() => Scene == "Home");
            }
            finally
            {
                StandIn.FrameTime = 1f / 30f;
            }
        }
    }
}
