using System;
using System.Collections.Generic;
using System.Linq;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Games.Tests
{
    // Fun Target (scenes 10, 15 and 19, one set of Fun_* classes) from join to leave, as a person plays it against the stand-in server
    [Collection("server")]
    public class FunTargetTests : PlayerTest
    {
        public FunTargetTests(ServerFixture server) : base(server) { }

        /// <summary>
        /// The board's number cells, indexed by the digit each is named after; they stay null until
        /// Join has run, so Press and Bet need Join first.
        /// </summary>
        readonly GameObject[] cells = new GameObject[10];

        /// <summary>
        /// Read through Fun_Manager.Inst on every use, so it follows whichever manager the current
        /// scene holds and is null before the table loads.
        /// </summary>
        static Fun_Manager M { get { return Fun_Manager.Inst; } }
        /// <summary>
        /// Empty until a round's win is shown, which is why the tests wait for it to become
        /// non-empty.
        /// </summary>
        static string Won { get { return Txt(Fun_Congratulation.Inst, "TXT_WON_AMOUNT"); } }
        /// <summary>
        /// Parsed from the on-screen label, so it reflects what the screen shows, which may differ
        /// from what the account holds.
        /// </summary>
        static double Balance { get { return double.Parse(M.TxtTotalBalance.text); } }
        /// <summary>
        /// The stake label of one cell; an empty string means no chips on that number.
        /// </summary>
        string Bet(int n) { return cells[n].GetComponent<Fun_0To9_NumberHendler>().Txt_MyBet.text; }

        // Log in and open the game from Home; the board's ten number cells by name, as `mouse` finds them
        void Join(string button)
        {
            Boot();
            Login("funtarget", "fun123");
            Commands.Click("HomeHendler." + button, "");
            // M is null until the table's scene has loaded, and GameID stays empty until the
            // server has sent the game.
            Until(() => M != null && M.GameID != "");
            for (int n = 0; n <= 9; n++) cells[n] = GameObject.Find(n.ToString());
        }

        // Betting has just opened (the board locks in the last 10 s)
        static void FreshRound() { Until(() => M.CLICK_ACTION && Fun_TimerHendler.Inst.TimerCountEndAmount >= 12, 30); }

        /// <summary>
        /// Button 0 (left) adds the selected chip to the cell; button 1 (right) takes it off, as
        /// Press(7, 1) shows.
        /// </summary>
        void Press(int n, int button = 0)
        {
            StandIn.Click(cells[n], button);
            // Two frames let the click reach the cell's handler and the totals update before the
            // caller's assertions read them.
            StandIn.Frame();
            StandIn.Frame();
        }


        /// <summary>
        /// Sets the toggle's value first, then clicks AC with the same value. With it on, a winning
        /// ticket is already paid when the history opens.
        /// </summary>
        static void AutoClaim(bool on)
        {
            Commands.Type("Fun_Manager.Toggle_AC", on.ToString());
            Commands.Click("Fun_Manager.AC", on.ToString());
        }

        // BET: returns the id of the ticket printed for it
        static string Send()
        {
            // The printer's ticket id is the only signal that the server accepted the bet. A
            // refused bet prints nothing, so Send would time out; the over-balance case clicks
            // BET_SEND directly.
            string before = (string)Get(PrintingManager.Instance, "currticketId");
            Commands.Click("Fun_Manager.BET_SEND", "");
            Until(() => (string)Get(PrintingManager.Instance, "currticketId") != before);
            return (string)Get(PrintingManager.Instance, "currticketId");
        }

        /// <summary>
        /// Entries of the private JunkList that Unity has destroyed compare equal to null and are
        /// skipped, as are objects without a history row component.
        /// </summary>
        static IEnumerable<Fun_PFB_History> Rows { get { return ((List<GameObject>)Get(Fun_GameInfo.Inst, "JunkList")).Where(g => g != null).Select(g => g.GetComponent<Fun_PFB_History>()).Where(r => r != null); } }
        static Fun_PFB_History Row(string ticket) { return Rows.FirstOrDefault(r => Txt(r, "TxtTick_ID") == ticket); }
        /// <summary>
        /// Null while the ticket has no row yet, so a wait on a status keeps polling instead of
        /// failing.
        /// </summary>
        static string Status(string ticket) { var r = Row(ticket); return r == null ? null : Txt(r, "Txt_Status"); }
        static string ReportPlay { get { var r = StandIn.Find<Fun_PFB_Report>(); return r == null ? null : Txt(r, "TxtPlay"); } }

        /// <summary>
        /// Copies the old rows first, then waits until every one of them is destroyed and new rows
        /// exist. An empty old list passes at once, and a refresh that returns no rows times out,
        /// so the empty date range is queried with a direct click.
        /// </summary>
        static void Refresh(string method)
        {
            var before = ((List<GameObject>)Get(Fun_GameInfo.Inst, "JunkList")).ToList();
            Commands.Click("Fun_GameInfo." + method, "");
            Until(() => before.All(g => g == null) && Rows.Any());
        }

        [Fact]
        public void FunTarget_JoinBoardCancelSpinWinAndClaims()
        {
            Join("BTN_Fun_target");
            Assert.StartsWith("GAME ID : FT1", M.TxtGameID.text);
            var strip = Fun_History.Inst.WIn_History_List.Select(s => s.GetComponent<Fun_HistCard>().TxtCard_No).ToList();
            Assert.All(strip, t => Assert.Matches("^[0-9]$", t.text));
            // The newest result is the strip's last card (index 9), and the centre number shows
            // it.
            Assert.Equal(strip[9].text, Txt(M, "Txt_CenterSpin_Number"));
            Until(() => System.Text.RegularExpressions.Regex.IsMatch(Txt(Fun_TimerHendler.Inst, "TXT_Timer_Counter"), "^00:[0-9]{2}$"), 30);
            // a later round: the screen keeps the game id it joined with
            Until(() => !M.CLICK_ACTION, 30);
            // FreshRound requires at least 12 s on the timer, 2 s before the board locks at 10 s.
            FreshRound();

            Chip("10");
            Assert.Equal(10, M.Selected_Bet_Amount);
            double balance = Balance;
            // With chip 10: two presses put 20 on 3 and one puts 10 on 7, for 30 in play and 30
            // off the balance. Removing 7 then leaves 20; doubling makes it 40.
            Press(3); Press(3); Press(7);
            Assert.Equal("20", Bet(3));
            Assert.Equal("30", M.TxtPlayChips.text);
            Assert.Equal(balance - 30, Balance);
            Press(7, 1);
            Assert.Equal("", Bet(7));
            Commands.Click("Fun_Manager.CLICK_DOUBLE", "");
            Assert.Equal("40", Bet(3));
            Assert.Equal("40", M.TxtPlayChips.text);
            Commands.Click("Fun_Manager.CLICK_CLEAR", "");
            Assert.Equal("", Bet(3));
            Assert.Equal(balance, Balance);

            // cancel the bet of this round: refund, and the history row says so
            Press(5);
            string cancelled = Send();
            Until(() => Balance == balance - 10);
            Commands.Click("Fun_Manager.CLICK_CENCEL_BET", "");
            Until(() => Status(cancelled) == "Canceled");
            Assert.Equal(balance, Balance);

            // two tickets: one of them wins
            AutoClaim(false);
            // Fifty on 0–4 and fifty on 5–9, so exactly one of the two tickets holds the winning
            // number.
            for (int n = 0; n < 5; n++) Press(n);
            string low = Send();
            for (int n = 5; n < 10; n++) Press(n);
            string high = Send();
            Assert.Equal(10, high.Length);
            Until(() => Won != "", 30);
            // An X value of 0 counts as 1. A 10-chip hit pays 90 times X, so X = 3 gives a win of
            // 270.
            double x = Math.Max(1, int.Parse(M.X_Value));
            string win = (string)Get(M, "Win_Number");
            Assert.Equal((90 * x).ToString(), Won);
            Assert.Equal(Won, M.TxtWinChips.text);
            Assert.Equal(win, strip[9].text);
            Until(() => Txt(M, "Txt_CenterSpin_Number") == win);

            // claim by typed ticket id: the losing one, the winning one, then the winning one by the scanner
            string winner = int.Parse(win) < 5 ? low : high;
            ClaimTyped("Fun_Manager", winner == low ? high : low);
            Until(() => Message.Contains("did not win"));
            balance = Balance;
            ClaimTyped("Fun_Manager", winner);
            Until(() => Balance == balance + 90 * x);
            Assert.Equal((90 * x).ToString(), Won);
            Commands.Type("ScaneTicket.Input_Claim_Ticket", winner);
            Until(() => Message.Contains("already claimed"));

            Commands.Click("Fun_Manager.CLOSE_GAME", "");
            Until(() => Scene == "Home");
        }

        [Fact]
        public void FunTargetNew_AutoClaimRepeatHistoryReportAndClaims()
        {
            Join("BTN_Fun_target_New");
            Assert.StartsWith("GAME ID : FT2", M.TxtGameID.text);
            FreshRound();
            AutoClaim(true);
            Chip("10");
            for (int n = 0; n < 10; n++) Press(n);
            // Ticket totals: 100 on every number, a repeated 100, then a doubled 200. Each 10-chip
            // stake on the drawn digit pays 90X, so 90 + 90 + 180 gives the 360X asserted below.
            string auto = Send();
            AutoClaim(false);
            Commands.Click("Fun_Manager.CLICK_REPET", "");
            Assert.Equal("100", M.TxtPlayChips.text);
            string single = Send();
            Commands.Click("Fun_Manager.CLICK_REPET", "");
            Commands.Click("Fun_Manager.CLICK_DOUBLE", "");
            Assert.Equal("200", M.TxtPlayChips.text);
            string all = Send();

            Until(() => Won != "", 30);
            double x = Math.Max(1, int.Parse(M.X_Value));
            Assert.Equal((360 * x).ToString(), Won);

            // history: the auto-claimed ticket is paid; details, reprint and claim of a row, then claim all
            Refresh("OPEN_INFO_SCREEN");
            Assert.Equal("Claim", Status(auto));
            Row(single).ON_ROW_Click();
            Assert.Equal(single, Txt(Fun_GameInfo.Inst, "Txt_TicketID_Details"));
            Commands.Click("Fun_GameInfo.OPEN_FULL_DETAILS", "");
            Until(() => GameObject.Find("FullDetailsBox").transform.localScale.x == 1);
            Commands.Click("Fun_GameInfo.CLICL_REPRINT", "");
            // Reprinting makes the selected ticket the current print.
            Until(() => (string)Get(PrintingManager.Instance, "currticketId") == single);
            Commands.Click("Fun_GameInfo.CLOSE_DETAILS_POP", "");
            double balance = Balance;
            Commands.Click("Fun_GameInfo.CLICL_SINGLE_CLAIM", "");
            Until(() => Status(single) == "Claim" && Balance == balance + 90 * x);
            Assert.Equal("Not claim", Status(all));
            Commands.Click("Fun_GameInfo.CLICK_ALL_CLAIM", "");
            Until(() => Status(all) == "Claim");
            // The single claim added 90X and the claim of all added the 200 ticket's 180X, 270X
            // above the balance read before them.
            Assert.Equal(balance + 270 * x, Balance);

            // history between today's dates and between other dates; the report with and without dates
            Refresh("CLICL_VIEW");
            Assert.Equal(3, Rows.Count(r => new[] { auto, single, all }.Contains(Txt(r, "TxtTick_ID"))));
            Commands.Type("Fun_GameInfo.TxtFrom_CAL", "1/1/2020");
            Commands.Type("Fun_GameInfo.Txt_To_CAL", "2/1/2020");
            // The 2020 range holds no tickets, so this is a direct click; Refresh would wait for
            // rows.
            Commands.Click("Fun_GameInfo.CLICL_VIEW", "");
            Until(() => !Rows.Any());
            Commands.Click("Fun_GameInfo.CLICK_GAME_REPORT", "");
            // The report opened without applying the typed dates shows a non-zero play. Applying
            // the 2020 range gives 0, and refresh brings back the first figure.
            Until(() => ReportPlay != null && ReportPlay != "0");
            string play = ReportPlay;
            Commands.Click("Fun_GameInfo.CLICL_VIEW", "");
            Until(() => ReportPlay == "0");
            Commands.Click("Fun_GameInfo.CLICK_REFRESH", "");
            Until(() => ReportPlay == play);
            Commands.Click("Fun_GameInfo.CLOSE_INFO_SCREEN", "");
            Until(() => Fun_GameInfo.Inst.transform.localScale.x == 0);
        }

        [Fact]
        public void FunTargetThree_BetOverBalanceCancelFromHistoryAndLeave()
        {
            Join("BTN_Fun_target_three");
            Assert.StartsWith("GAME ID : FT3", M.TxtGameID.text);
            FreshRound();

            // the screen shows more than the account holds: the server refuses the bet
            double balance = Balance;
            Commands.Type("Fun_Manager.TxtTotalBalance", "100000");
            Chip("1000");
            // With chip 1000, ten cells make 10000 and the double makes 20000, which the typed
            // figure allows but the account does not.
            for (int n = 0; n < 10; n++) Press(n);
            Commands.Click("Fun_Manager.CLICK_DOUBLE", "");
            Assert.Equal("20000", M.TxtPlayChips.text);
            Commands.Click("Fun_Manager.BET_SEND", "");
            Until(() => Message.Contains("Insufficient balance"));
            Commands.Click("Fun_Manager.CLICK_CLEAR", "");

            // cancel a ticket from its history row while the round is open
            Chip("50");
            Press(4);
            string ticket = Send();
            Until(() => Balance == balance - 50);
            Refresh("OPEN_INFO_SCREEN");
            Row(ticket).ON_ROW_Click();
            Commands.Click("Fun_GameInfo.CLICK_CENCEL_BET", "");
            Until(() => Status(ticket) == "Canceled");
            Assert.Equal(balance, Balance);
            Commands.Click("Fun_GameInfo.CLOSE_INFO_SCREEN", "");

            Commands.Click("Fun_Manager.CLOSE_GAME", "");
            Until(() => Scene == "Home");
        }
    }
}
