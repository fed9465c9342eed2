/*
 * Drives the Triple Chance screen through the player UI in three xUnit facts, each starting with
 * Join, which boots, logs in, opens the game from home and waits until a game id is shown. Helpers
 * read state off live scene objects: cell bet texts found by GameObject name, the last printed
 * ticket id read from PrintingManager, and history rows taken from the children of
 * Game_InfoContent. Server replies and the round timer arrive asynchronously, so checks after an
 * action mostly poll with Until instead of asserting at once. Tests in the "server" collection run
 * one after another, not in parallel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Games.Tests
{
    // Triple Chance (scene 3 "DoubleChance", TRIPLE_*) from join to leave, as a person plays it against the stand-in server
    [Collection("server")]
    public class TripleTests : PlayerTest
    {
        /// <summary>
        /// The two groups split the ten digits in half; in the claim test, the last digit of the
        /// result decides which group's tickets win.
        /// </summary>
        static readonly string[] Low = { "0", "1", "2", "3", "4" }, High = { "5", "6", "7", "8", "9" };

        public TripleTests(ServerFixture server) : base(server) { }

        static DoubleChanceHendler M { get { return DoubleChanceHendler.Inst; } }
        /// <summary>
        /// Tests wait for this to become non-empty to see a round's win and empty again to see the
        /// next round open.
        /// </summary>
        static string Won { get { return Txt(Tripple_Congratulation.Inst, "TXT_WON_AMOUNT"); } }
        /// <summary>
        /// An empty string means no chip sits on the cell, which is what the asserts after a
        /// right-click, a hundred switch or a clear expect.
        /// </summary>
        static string Bet(string cell) { return GameObject.Find(cell).GetComponent<NumberBox_Hendler>().Txt_MyBet.text; }
        /// <summary>
        /// Read through Get from PrintingManager's currticketId, so it changes each time a ticket
        /// is printed.
        /// </summary>
        static string Printed { get { return (string)Get(PrintingManager.Instance, "currticketId"); } }

        void Join()
        {
            Boot();
            Login("triple", "triple123");
            Commands.Click("HomeHendler.BTN_TripleChanse", "");
            // The null check comes before GameID, so the short-circuit never reads the id from a
            // missing handler.
            Until(() => Scene == "DoubleChance" && M != null && M.GameID != "");
        }

        // Betting has just opened (the board locks in the last 10 s)
        static void FreshRound() { Until(() => M.CLICK_ACTION && Triple_Timer_Henlder.Inst.TimerCountEndAmount >= 14, 25); }

        /// <summary>
        /// Button 0 adds the selected chip, button 1 removes one. The two frames let the cell
        /// update before callers read its text.
        /// </summary>
        static void Press(string cell, int button = 0)
        {
            StandIn.Click(GameObject.Find(cell), button);
            StandIn.Frame();
            StandIn.Frame();
        }

        /// <summary>
        /// Hides the base Chip and selects a chip by invoking the button on the child of "Chips"
        /// named by its value.
        /// </summary>
        new static void Chip(string value) { GameObject.Find("Chips").transform.Find(value).GetComponent<Button>().onClick.Invoke(); }

        // the buttons DoubleChanceHendler wires by name: BTN_Bet, BTN_REBet, BTN_Double, BTN_CLEAR, BTN_Close
        static void Button(string name) { GameObject.Find(name).GetComponent<Button>().onClick.Invoke(); }

        // BET: returns the id of the ticket printed for it
        static string Send()
        {
            // The id is captured first, and Send waits for a new ticket to print, so it only
            // returns once that bet has printed.
            string before = Printed;
            Button("BTN_Bet");
            Until(() => Printed != before);
            return Printed;
        }

        static void AutoClaim(bool on)
        {
            // The toggle value is typed and AC is then clicked with the same on/off string.
            Commands.Type("DoubleChanceHendler.Toggle_AC", on.ToString());
            Commands.Click("DoubleChanceHendler.AC", on.ToString());
        }

        static List<PFB_Tripple_History> Rows()
        {
            Transform content = GameObject.Find("Game_InfoContent").transform;
            // Children without a history row component are skipped, and rows keep sibling order,
            // which the claim test relies on when it takes the first eight as its own tickets.
            return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<PFB_Tripple_History>()).Where(r => r != null).ToList();
        }

        /// <summary>
        /// Returns null while no row shows the ticket, and Status passes that null on, so Until can
        /// poll for a row to appear.
        /// </summary>
        static PFB_Tripple_History Row(string ticket) { return Rows().FirstOrDefault(r => Txt(r, "TxtTick_ID") == ticket); }
        static string Status(string ticket) { var r = Row(ticket); return r == null ? null : Txt(r, "Txt_Status"); }
        /// <summary>
        /// The keys are the cells on the ticket, such as "7", "4-5" or "3-0-5".
        /// </summary>
        static List<string> Keys(PFB_Tripple_History row) { return ((JSONObject)Get(row, "DATA")).GetField("card_details").keys; }
        static string ReportPlay { get { var r = StandIn.Find<PFB_Tripple_Report>(); return r == null ? null : Txt(r, "TxtPlay"); } }

        static void Info(string method) { Commands.Click("Tripple_GameInfoManager." + method, ""); }

        [Fact]
        public void JoinBoardRepeatDoubleClearAndBetOverBalanceThenCancelAndLeave()
        {
            Join();
            Assert.StartsWith("TRP", M.TxtGameID.text);
            var last = new JSONObject(PlayerPrefs.GetString("LastHistTRP_Data"));
            var strip = (List<Text>)Get(Tripple_WinHistoryManager.Inst, "Tripple_Hist_Box");
            Assert.Equal(6, last.Count);
            // The rightmost of the six boxes shows the first stored entry's part before '|' with
            // its dashes removed.
            Assert.Equal(last[0].str.Split('|')[0].Replace("-", ""), strip[5].text);
            FreshRound();
            // One second below FreshRound's 14, so a tick between the two reads does not fail the
            // assert.
            Assert.True(int.Parse(Txt(Triple_Timer_Henlder.Inst, "TXT_Timer_Counter")) >= 13);

            // chips on single, double and triple cells; the blue top row picks the hundred, arrows fill a row or a column
            Chip("10");
            Assert.Equal(10, M.Selected_Bet_Amount);
            double balance = double.Parse(M.TxtTotalBalance.text);
            // Chip 10 twice on 7 and once on 45 gives 20 + 10 = 30 played, and the balance drops
            // by 30.
            Press("7"); Press("7"); Press("45");
            Assert.Equal("20", Bet("7"));
            Assert.Equal("30", M.TxtPlayChips.text);
            Assert.Equal(balance - 30, double.Parse(M.TxtTotalBalance.text));
            Press("7", 1);
            Assert.Equal("10", Bet("7"));
            // Picking hundred 3 turns cell T05 into 305. R1 then fills a row, so T17 also gets 10.
            Press("300");
            Assert.Equal("305", GameObject.Find("T05").GetComponent<NumberBox_Hendler>().TxtMyBox_Number.text);
            Press("T05"); Press("R1");
            Assert.Equal("10", Bet("T17"));
            // Removing the row clears T17. Column C2 puts 10 on each of the ten cells 3-x-2,
            // including T92.
            Press("R1", 1); Press("C2");
            Assert.Equal("", Bet("T17"));
            Assert.Equal("10", Bet("T92"));
            // With hundred 0 picked, T05 is number 005 and shows no bet. Bets stay with their
            // hundred, so picking 300 again shows the 10.
            Press("000");
            Assert.Equal("", Bet("T05"));
            Press("300");
            Assert.Equal("10", Bet("T05"));
            // 7, 45 and 305 at 10 each plus the ten column cells make 130. Doubling gives 7 = 20
            // and 260 played.
            Button("BTN_Double");
            Assert.Equal("20", Bet("7"));
            Assert.Equal("260", M.TxtPlayChips.text);
            string mixed = Send();
            Assert.Equal(10, mixed.Length);

            // repeat (the triple cells show the hundred picked last), then clear
            Button("BTN_REBet");
            // Repeat restores the sent, doubled bet. T05 shows 20 because hundred 3 is still
            // picked.
            Assert.Equal("260", M.TxtPlayChips.text);
            Assert.Equal("20", Bet("45"));
            Assert.Equal("20", Bet("T05"));
            Button("BTN_CLEAR");
            Assert.Equal("", Bet("45"));
            Assert.Equal("0", M.TxtPlayChips.text);

            // a bet the balance covers, then its repeat, which it no longer covers
            Chip("500");
            Press("7");
            // 500 doubled four times: 1000, 2000, 4000, 8000.
            for (int i = 0; i < 4; i++) Button("BTN_Double");
            Assert.Equal("8000", Bet("7"));
            double chips = GS.Inst._userData.TotalChips;
            string big = Send();
            // The send is checked against the chip count, which must fall by exactly 8000.
            Until(() => GS.Inst._userData.TotalChips == chips - 8000);
            Button("BTN_REBet");
            Button("BTN_Bet");
            Until(() => Message.Contains("Insufficient balance"));

            // the cards sent, and a cancel while the round is open refunds the bet
            Info("OPEN_INFO_SCREEN");
            Until(() => Row(big) != null);
            // Thirteen cells: the single, the double, 305, and the ten column cells, all sent with
            // their hundred digit.
            Assert.Equal(new[] { "7", "4-5", "3-0-5", "3-0-2", "3-1-2", "3-2-2", "3-3-2", "3-4-2", "3-5-2", "3-6-2", "3-7-2", "3-8-2", "3-9-2" }, Keys(Row(mixed)));
            // Selecting the row picks the ticket to cancel. The refund is seen when chips return
            // to the value recorded before the 8000 bet.
            Row(big).ON_ROW_Click();
            Info("CLICK_CENCEL_BET");
            Until(() => Message.Contains("Bet cancel successfully") && GS.Inst._userData.TotalChips == chips);
            Info("CLICK_REFRESH");
            Until(() => Status(big) == "Canceled");

            Button("BTN_Close");
            Until(() => Scene == "Home");
        }

        [Fact]
        public void RoundSpinWinClaimsAutoClaimHistoryAndReport()
        {
            Join();
            FreshRound();
            // three tickets on 0-4 and three on 5-9 without auto-claim, one of each with it: one group wins, one loses
            AutoClaim(false);
            // Chip 2 on five cells makes a 10 ticket. Three low and three high tickets go without
            // auto-claim, then a high repeat and a low ticket with it, eight tickets in all.
            Chip("2");
            foreach (string c in Low) Press(c);
            Button("BTN_Bet");
            for (int i = 0; i < 2; i++) { Button("BTN_REBet"); Button("BTN_Bet"); }
            foreach (string c in High) Press(c);
            Button("BTN_Bet");
            for (int i = 0; i < 2; i++) { Button("BTN_REBet"); Button("BTN_Bet"); }
            AutoClaim(true);
            Button("BTN_REBet");
            Button("BTN_Bet");
            foreach (string c in Low) Press(c);
            Button("BTN_Bet");

            // spin, result and the win popup
            Until(() => Won != "", 30);
            // A multiplier of zero or less counts as 1 in the expected payouts below.
            int x = Math.Max(1, int.Parse(M.REWARD_X));
            string result = M.WinCard.Replace("-", ""), won = Won;
            Assert.Equal("WIN : ₹" + won, M.TxtWinChips.text);
            Until(() => Tripple_Congratulation.Inst.transform.localScale.x == 1);
            Assert.Equal(result, ((List<Text>)Get(Tripple_WinHistoryManager.Inst, "Tripple_Hist_Box"))[5].text);
            Until(() => M.TxtSpined_Value.text == result);
            // The second digit of the result must appear in the second blue box.
            Assert.Equal(result.Substring(1, 1), M.Blue_Win_List[1].transform.GetChild(0).GetComponent<Text>().text);
            Until(() => M.CLICK_ACTION && Won == "");

            Info("OPEN_INFO_SCREEN");
            // The newest eight rows are taken as this test's tickets.
            Until(() => Rows().Count >= 8);
            var mine = Rows().Take(8).ToList();
            string game = Txt(mine[0], "TxtGame_ID");
            // The popup amount must equal the sum won over every row of the same game.
            Assert.Equal(won, Rows().Where(r => Txt(r, "TxtGame_ID") == game).Sum(r => int.Parse(Txt(r, "Txt_Won"))).ToString());
            bool lowWon = int.Parse(result.Substring(2)) < 5;
            // Low tickets are recognised by holding cell "0".
            var win = mine.Where(r => Keys(r).Contains("0") == lowWon).Select(r => Txt(r, "TxtTick_ID")).ToList();
            var lose = mine.Where(r => Keys(r).Contains("0") != lowWon).Select(r => Txt(r, "TxtTick_ID")).ToList();
            Assert.All(lose, t => Assert.Equal("Loss", Status(t)));
            // Of the winning tickets, only the one sent with auto-claim is already claimed.
            Assert.Equal(1, win.Count(t => Status(t) == "Claim"));
            win.RemoveAll(t => Status(t) == "Claim");
            Assert.All(win, t => Assert.Equal("Not claim", Status(t)));
            Info("CLOSE_INFO_SCREEN");

            // claim by typed ticket id, twice, and a losing ticket
            double chips = GS.Inst._userData.TotalChips;
            ClaimTyped("DoubleChanceHendler", win[0]);
            // A winning ticket has 2 on the drawn digit and pays 18 times the multiplier, e.g. 18
            // at x = 1, which is added to the chips.
            Until(() => Won == (18 * x).ToString() && GS.Inst._userData.TotalChips == chips + 18 * x);
            // Clicking claim again with the same typed id must be refused.
            Commands.Click("DoubleChanceHendler.TICKET_CLAIM", "");
            Until(() => Message.Contains("already claimed"));
            ClaimTyped("DoubleChanceHendler", lose[0]);
            Until(() => Message.Contains("did not win"));

            // history: a row's details and reprint, claim it, then claim all
            Info("OPEN_INFO_SCREEN");
            Until(() => Status(win[0]) == "Claim");
            Row(win[1]).ON_ROW_Click();
            Assert.Equal(win[1], Txt(Tripple_GameInfoManager.Inst, "Txt_TicketID_Details"));
            Assert.Equal(result, Txt(Tripple_GameInfoManager.Inst, "Txt_Result_Details"));
            Info("OPEN_FULL_DETAILS");
            Until(() => GameObject.Find("FullDetailsBox").transform.localScale.x == 1);
            Info("CLICL_REPRINT");
            Assert.Equal(win[1], Printed);
            Info("CLOSE_DETAILS_POP");
            Info("CLICL_SINGLE_CLAIM");
            // A single claim only affects the selected row, so win[2] stays unclaimed until claim
            // all.
            Until(() => Status(win[1]) == "Claim" && Status(win[2]) == "Not claim");
            Info("CLICK_ALL_CLAIM");
            Until(() => Status(win[2]) == "Claim");

            // history between today's dates; the report with and without dates
            var shown = Row(win[0]);
            Info("CLICL_VIEW");
            // Unity's == null is true for a destroyed row, so this waits for the list to be
            // rebuilt.
            Until(() => shown == null && Row(win[0]) != null);
            // Cancelled tickets are left out of the expected report total.
            string play = Rows().Where(r => Txt(r, "Txt_Status") != "Canceled").Sum(r => int.Parse(Txt(r, "Txt_Played"))).ToString();
            Info("CLICK_GAME_REPORT");
            Until(() => ReportPlay == play);
            // A date range with none of today's bets must report zero play, and refresh must
            // restore the full total.
            Commands.Type("Tripple_GameInfoManager.TxtFrom_CAL", "1/1/2020");
            Commands.Type("Tripple_GameInfoManager.Txt_To_CAL", "2/1/2020");
            Info("CLICL_VIEW");
            Until(() => ReportPlay == "0");
            Info("CLICK_REFRESH");
            Until(() => ReportPlay == play);
        }

        [Fact]
        public void AutoBetAtTenSecondsLeftWhenPrintIsOff()
        {
            Join();
            // With printing off, a chip on the board is sent on its own when the timer reaches 10
            // seconds. The asserts check that it was not sent before, then that the board locks
            // and the 5 is deducted.
            GS.Inst.Print_V = false;
            FreshRound();
            double chips = GS.Inst._userData.TotalChips;
            Chip("5");
            Press("3");
            Assert.False(M.BetPlaced);
            Until(() => M.TxtAdminText.text == "Bet successfully placed");
            Assert.True(Triple_Timer_Henlder.Inst.TimerCountEndAmount <= 10);
            Assert.True(M.BetPlaced);
            Assert.False(M.CLICK_ACTION);
            Until(() => GS.Inst._userData.TotalChips == chips - 5);
        }
    }
}
