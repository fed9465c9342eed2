using System;
using System.Collections.Generic;
using System.Linq;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Games.Tests
{
    // Lucky 16 Cards (scene 4) from join to leave, as a person plays it against the stand-in server
    [Collection("server")]
    public class Lucky16Tests : PlayerTest
    {
        /// <summary>
        /// The 16 cell names, each of c, f, k and l joined to 11–14 in that order, so Take(4) gives
        /// c-11, c-12, c-13 and c-14.
        /// </summary>
        static readonly string[] Cards = "cfkl".SelectMany(t => new[] { 11, 12, 13, 14 }.Select(n => t + "-" + n)).ToArray();

        public Lucky16Tests(ServerFixture server) : base(server) { }

        static Lucky16_Manager M { get { return Lucky16_Manager.Inst; } }
        static Lucky16_GameInfo_Manager Info { get { return Lucky16_GameInfo_Manager.Inst; } }
        /// <summary>
        /// The win popup's amount text; the tests treat an empty string as no win being shown.
        /// </summary>
        static string Won { get { return Txt(Luky16_Congratulation.Inst, "TXT_WON_AMOUNT"); } }
        /// <summary>
        /// A cell's own stake text, which is empty when the cell holds no chips.
        /// </summary>
        static string Bet(string cell) { return GameObject.Find(cell).GetComponent<AKQJ_Number_Henlder>().Txt_MyBet.text; }
        static string Sprite(GameObject slot) { return slot.transform.GetChild(0).GetComponent<Image>().sprite.name; }

        // Log in and open the game from Home (its 16 card cells are in the scene)
        void Join(string user = "lucky16", string password = "lucky123")
        {
            Boot();
            Login(user, password);
            Commands.Click("HomeHendler.BTN_LuckyCard_16", "");
            // A non-empty GameID means the game's join reply has arrived, not just that the scene
            // has loaded.
            Until(() => Scene == "16LuckyCards" && M != null && M.GameID != "");
        }

        // Betting has just opened (the board locks in the last 10 s)
        static void FreshRound() { Until(() => M.CLICK_ACTION && Lucky16_TimerHendler.Inst.TimerCountEndAmount >= 14, 30); }

        /// <summary>
        /// The two frames let the click handlers and the text updates run before the caller reads
        /// the board.
        /// </summary>
        static void Press(string cell, int button = 0)
        {
            StandIn.Click(GameObject.Find(cell), button);
            StandIn.Frame();
            StandIn.Frame();
        }

        // BET: returns the id of the ticket printed for it
        static string Send()
        {
            Assert.True(M.BTN_BET.interactable);
            // The previous id is kept so the wait can tell when a new ticket has been printed; a
            // refused bet leaves it unchanged.
            string before = (string)Get(PrintingManager.Instance, "currticketId");
            Commands.Click("Lucky16_Manager.BET_SEND", "");
            Until(() => (string)Get(PrintingManager.Instance, "currticketId") != before);
            return (string)Get(PrintingManager.Instance, "currticketId");
        }

        static void AutoClaim(bool on)
        {
            // Sets the toggle's state first, then calls AC with the same value so the state and
            // the call agree.
            Commands.Type("Lucky16_Manager.Toggle_AC", on.ToString());
            Commands.Click("Lucky16_Manager.AC", on.ToString());
        }

        /// <summary>
        /// Drops list entries whose objects were destroyed, which Unity compares equal to null.
        /// </summary>
        static IEnumerable<GameObject> Rows { get { return ((List<GameObject>)Get(Info, "JunkList")).Where(g => g != null); } }
        /// <summary>
        /// Returns null when no visible row carries the ticket id.
        /// </summary>
        static PFB_16INFO_HISTORY Row(string ticket) { return Rows.Select(g => g.GetComponent<PFB_16INFO_HISTORY>()).FirstOrDefault(r => Txt(r, "TxtTick_ID") == ticket); }

        // Acts, then waits until the history/report rows shown before are replaced by the reply's
        static void Refresh(string method)
        {
            var before = Rows.ToList();
            Commands.Click("Lucky16_GameInfo_Manager." + method, "");
            // Every earlier row must be destroyed and at least one new row must exist, so this
            // wait can only end on a reply that has rows.
            Until(() => before.All(g => g == null) && Rows.Any());
        }

        /// <summary>
        /// Null when the ticket's row is not on the panel.
        /// </summary>
        static string Status(string ticket) { var r = Row(ticket); return r == null ? null : Txt(r, "Txt_Status"); }
        static string ReportPlay { get { var r = StandIn.Find<PFB_16ReportList>(); return r == null ? null : Txt(r, "TxtPlay"); } }

        [Fact]
        public void JoinChipsBoardAndBetOverBalanceThenLeave()
        {
            Join();
            Assert.StartsWith("GAME ID : LC16", M.TxtGameID.text);
            Assert.Equal("IN :5000", Txt(M, "TxtMax_IN"));
            Assert.All(Lucky16_CardHistoryManager.Inst.CardWIn_History_List, s => Assert.Matches("^card[JQKA]$", Sprite(s)));
            FreshRound();
            // 13 rather than 14, because the shown counter may already have ticked down once since
            // FreshRound.
            Assert.True(int.Parse(Txt(Lucky16_TimerHendler.Inst, "TXT_Timer_Counter")) >= 13);

            // as the player's lines: one chip of several by its own button, one click a mouse line
            var player = new Commands();
            player.Run("click Lucky16Card_Bet_Selection_Controller@50.ON_Box_Click");
            Assert.Equal(50, M.Selected_Bet_Amount);
            double balance = double.Parse(M.TxtTotalBalance.text);
            // With the 50 chip, two clicks put 100 on c-11 and one puts 50 on k-14: 150 on the
            // board and 150 off the shown balance.
            player.Run("mouse 0 c-11"); player.Run("mouse 0 c-11"); player.Run("mouse 0 k-14");
            Assert.Equal("100", Bet("c-11"));
            Assert.Equal("150", M.TxtPlayChips.text);
            Assert.Equal(balance - 150, double.Parse(M.TxtTotalBalance.text));
            // Button 1 is a right click; it takes all of k-14's chips off, leaving 100 on c-11.
            Press("k-14", 1);
            Assert.Equal("", Bet("k-14"));
            Assert.Equal("100", M.TxtPlayChips.text);
            Commands.Click("Lucky16_Manager.CLICK_DOUBLE", "");
            Assert.Equal("200", Bet("c-11"));
            Commands.Click("Lucky16_Manager.CLICK_CLEAR", "");
            Assert.Equal("", Bet("c-11"));
            Assert.Equal("0", M.TxtPlayChips.text);

            // the screen shows more than the account holds: the server refuses the bet
            Commands.Type("Lucky16_Manager.TxtTotalBalance", "100000");
            // The balance field now reads 100000. 500 on each of four cells is 2000, and three
            // doubles give 4000, 8000, 16000, which the screen allows but the account does not
            // cover.
            Chip("500");
            foreach (string c in Cards.Take(4)) Press(c);
            for (int i = 0; i < 3; i++) Commands.Click("Lucky16_Manager.CLICK_DOUBLE", "");
            Assert.Equal("16000", M.TxtPlayChips.text);
            Commands.Click("Lucky16_Manager.BET_SEND", "");
            Until(() => Message.Contains("Insufficient balance"));

            Commands.Click("Lucky16_Manager.CLOSE_GAME", "");
            Until(() => Scene == "Home");
        }

        [Fact]
        public void RoundOfBetsSpinWinClaimsCancelHistoryAndReport()
        {
            Join();
            FreshRound();
            AutoClaim(true);
            Chip("10");
            // 10 on all 16 cells is 160. This ticket is placed with auto-claim on, so the server
            // pays it itself.
            foreach (string c in Cards) Press(c);
            Assert.Equal("160", M.TxtPlayChips.text);
            string auto = Send();
            Assert.Equal(10, auto.Length);
            AutoClaim(false);
            // Repeat refills the last bet of 160; later it repeats the doubled 320, so forAll is
            // also 320.
            Commands.Click("Lucky16_Manager.CLICK_REPET", "");
            Assert.Equal("160", M.TxtPlayChips.text);
            string typed = Send();
            Commands.Click("Lucky16_Manager.CLICK_REPET", "");
            Commands.Click("Lucky16_Manager.CLICK_DOUBLE", "");
            Assert.Equal("320", M.TxtPlayChips.text);
            string fromHistory = Send();
            Commands.Click("Lucky16_Manager.CLICK_REPET", "");
            string forAll = Send();
            Chip("5");
            Press("c-11");
            string one = Send();
            Press("c-12");
            string two = Send();
            Press("c-13");
            string cancelled = Send();

            // cancel while the round is open: refund, and the row says so
            double balance = double.Parse(M.TxtTotalBalance.text);
            // The panel's rows must be live before a row can be selected for cancelling.
            Refresh("OPEN_INFO_SCREEN");
            Row(cancelled).ON_ROW_Click();
            Commands.Click("Lucky16_GameInfo_Manager.CLICK_CENCEL_BET", "");
            Until(() => Status(cancelled) == "Canceled");
            Assert.Equal(balance + 5, double.Parse(M.TxtTotalBalance.text));
            Commands.Click("Lucky16_GameInfo_Manager.CLOSE_INFO_SCREEN", "");

            // spin, result and the win popup
            Until(() => Won != "", 30);
            // An X_Value of 0 counts as a multiplier of 1.
            double x = Math.Max(1, int.Parse(M.X_Value));
            Assert.Equal("WIN : ₹" + Won, M.TxtWinChips.text);
            Until(() => !M.XANIM.activeSelf);
            var strip = Lucky16_CardHistoryManager.Inst.CardWIn_History_List;
            // Slot 9, the last of the strip, holds the newest result, which must match the centre
            // card.
            Assert.Equal(((Image)Get(M, "CenterWinCardName")).sprite.name, Sprite(strip[9]));
            // Claims wait for the next open board and the popup to clear, so that a claim's win
            // shows in Won on its own.
            Until(() => M.CLICK_ACTION && Won == "");

            // claim by typed ticket id, twice, and a losing ticket
            ClaimTyped("Lucky16_Manager", typed);
            // The 160-point ticket pays 140 × x; with x = 2, Won must read "280". The 320-point
            // ticket below pays twice that.
            Until(() => Won == (140 * x).ToString());
            Commands.Click("Lucky16_Manager.TICKET_CLAIM", "");
            Until(() => Message.Contains("already claimed"));
            Until(() => Row(one) != null && Row(two) != null);
            // If one lost it is used; otherwise two is taken as the losing ticket.
            ClaimTyped("Lucky16_Manager", Status(one) == "Loss" ? one : two);
            Until(() => Message.Contains("did not win"));
            Assert.Equal("Claim", Status(auto));

            // history: details of a row, claim it, then claim all
            Refresh("OPEN_INFO_SCREEN");
            Row(fromHistory).ON_ROW_Click();
            Assert.Equal(fromHistory, Txt(Info, "Txt_TicketID_Details"));
            Commands.Click("Lucky16_GameInfo_Manager.OPEN_FULL_DETAILS", "");
            Until(() => GameObject.Find("FullDetailsBox").transform.localScale.x == 1);
            Commands.Click("Lucky16_GameInfo_Manager.CLOSE_DETAILS_POP", "");
            Commands.Click("Lucky16_GameInfo_Manager.CLICL_SINGLE_CLAIM", "");
            Until(() => Won == (280 * x).ToString() && Status(fromHistory) == "Claim");
            Assert.Equal("Not claim", Status(forAll));
            Commands.Click("Lucky16_GameInfo_Manager.CLICK_ALL_CLAIM", "");
            Until(() => Status(forAll) == "Claim");

            // history between today's dates; the report with and without dates
            Refresh("CLICL_VIEW");
            // Seven tickets: auto, typed, fromHistory, forAll, one, two and cancelled.
            Assert.Equal(7, Rows.Count());
            Commands.Click("Lucky16_GameInfo_Manager.CLICK_GAME_REPORT", "");
            // Played = 160 + 160 + 320 + 320 + 5 + 5 = 970; the cancelled 5 is left out.
            Until(() => ReportPlay == "970");
            Commands.Type("Lucky16_GameInfo_Manager.TxtFrom_CAL", "1/1/2020");
            Commands.Type("Lucky16_GameInfo_Manager.Txt_To_CAL", "2/1/2020");
            Commands.Click("Lucky16_GameInfo_Manager.CLICL_VIEW", "");
            // A date range with no tickets gives a play of 0, and Refresh brings back the undated
            // total.
            Until(() => ReportPlay == "0");
            Commands.Click("Lucky16_GameInfo_Manager.CLICK_REFRESH", "");
            Until(() => ReportPlay == "970");
        }

        [Fact]
        public void PrintedTicketCarriesTheBet_ItsBarcodeScansToTheClaim_AndANonTicketIsRefused()
        {
            Join("printing", "print123");
            AutoClaim(false);
            FreshRound();
            Chip("10");
            foreach (string c in Cards) Press(c);
            string id = null;
            // NextPrint returns the text printed during the action; the lambda also captures the
            // ticket id.
            string print = NextPrint(() => id = Send());
            Assert.Contains("Game Name : LUCKY 16 CARDS", print);
            Assert.Contains("Ticket Id : " + id, print);
            Assert.Contains("Total Point : 160", print);
            Assert.Matches(@"Draw Time : \d\d:\d\d", print);
            // The trailing newline checks that the printed draw time is exactly the time on
            // screen.
            Assert.Contains("Draw Time : " + M.Txt_DROW_TIME.text + "\n", print);
            Assert.Matches(@"JD +10", print);
            Assert.Matches(@"AH +10", print);
            Assert.Matches(@"\[logo: .*StreamingAssets.logo\.png width 400 -> \w+_logo\.png\]", print);
            // The barcode printed on the ticket must decode back to the ticket's id.
            string scanned = Barcode(print);
            Assert.Equal(id, scanned);

            // A 10-character id that matches no ticket is refused, and the field is cleared for
            // the next scan.
            Commands.Type("ScaneTicket.Input_Claim_Ticket", "ZZZZZZZZZZ");
            Until(() => Message.Contains("Invalid ticket id"));
            Assert.Equal("", ScaneTicket.Inst.Input_Claim_Ticket.text);

            Until(() => Won != "", 30);
            double x = Math.Max(1, int.Parse(M.X_Value));
            Until(() => M.CLICK_ACTION && Won == "");
            Commands.Type("ScaneTicket.Input_Claim_Ticket", scanned);
            // Scanning the printed id claims the win: 140 × x for the 160-point ticket.
            Until(() => Won == (140 * x).ToString());
        }

        [Fact]
        public void HistoryRowReprintsItsTicket_AndTheReportPrints()
        {
            Join("printing", "print123");
            FreshRound();
            Chip("5");
            Press("c-12");
            string id = Send();
            Refresh("OPEN_INFO_SCREEN");
            Row(id).ON_ROW_Click();
            // With the row selected, the reprint prints that ticket again, with the same id in its
            // barcode.
            string again = NextPrint(() => Commands.Click("Lucky16_GameInfo_Manager.CLICL_REPRINT", ""));
            Assert.Contains("Ticket Id : " + id, again);
            Assert.Matches(@"QD +5", again);
            Assert.Equal(id, Barcode(again));

            Commands.Click("Lucky16_GameInfo_Manager.CLICK_GAME_REPORT", "");
            Until(() => ReportPlay != null && ReportPlay != "0");
            // With the report open, the same reprint button prints the report instead of a ticket.
            string report = NextPrint(() => Commands.Click("Lucky16_GameInfo_Manager.CLICL_REPRINT", ""));
            Assert.Contains("Retailer Name : printing", report);
            Assert.Contains("Sale Point : " + ReportPlay, report);
            // Printing the report must not leave the loading panel showing.
            Assert.False(Get<GameObject>(PreeLoader.Inst, "LoaderPanel").activeSelf);
            Assert.NotNull(Barcode(report));
        }
    }
}
