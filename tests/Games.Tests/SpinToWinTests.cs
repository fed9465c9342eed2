/*
 * Drives the Spin To Win game end to end through its UI against a server fixture shared by the
 * "server" xUnit collection, so these tests never run in parallel with each other. Small helpers
 * click buttons and board cells, wait on conditions, and read rows from the named scroll contents
 * of the history, advance-draw, reprint, cancel, account and result panels. Each test boots, logs
 * in and joins on its own, waits for a fresh round, then snapshots the chip balance so that every
 * later balance check is an exact offset from that start. The first test covers board bets, the
 * spin, claims, history and the report. The second covers advance draws, the four ways to cancel,
 * the account, reprint, auto-claim, results, password change and leaving.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Games.Tests
{
    // 10 KA DUM (scene 8, SINGLE_CHANCE_*) with advance draw, account, results, cancel and reprint, against the stand-in server
    [Collection("server")]
    public class SpinToWinTests : PlayerTest
    {
        public SpinToWinTests(ServerFixture server) : base(server) { }

        /// <summary>
        /// The ten board cells are named by their digit, so Bet(Numbers) puts one chip on every
        /// cell; at chip 10 that is one ticket of 100.
        /// </summary>
        static readonly string[] Numbers = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };

        /// <summary>
        /// Read afresh on each access, so it is null until the game scene has made its manager;
        /// Join waits on that before anything else uses it.
        /// </summary>
        static Spintowin_Manager M { get { return Spintowin_Manager.Inst; } }

        static void Join()
        {
            Commands.Click("HomeHendler.BTN_SpinToWin", "");
            // A non-empty game id is the sign that the board has finished loading, so later Find
            // calls on cell names succeed.
            Until(() => Scene == "SpinToWin" && M != null && M.TxtGameID.text != "");
        }

        // Waits for a round whose betting has just begun (the board locks 10 s before the draw)
        static void FreshRound()
        {
            // If the board locks 10 s before the draw, a count of at least 13 leaves at least 3 s
            // for betting; test one also asserts the counter reads 00:13 or 00:14 right after this
            // wait.
            Until(() => M.CLICK_ACTION && Spintowin_TimerHendler.Inst.TimerCountEndAmount >= 13, 25);
        }

        static void Mouse(string cell, int button)
        {
            // Button 0 adds the selected chip to the cell and button 1 takes it off, as the tests'
            // assertions show.
            StandIn.Click(GameObject.Find(cell), button);
            // The two frames let the click's effects show up before callers read cell, play-chip
            // or balance text.
            StandIn.Frame();
            StandIn.Frame();
        }

        /// <summary>
        /// An empty string means the cell holds no stake, as asserted after a right click or a
        /// clear.
        /// </summary>
        static string OnCell(string cell) { return GameObject.Find(cell).GetComponent<_0To9_NumberHendler>().Txt_MyBet.text; }


        static void Bet(params string[] cells)
        {
            // Each cell gets the currently selected chip once; with chip 10, Bet("1") sends one
            // 10-point ticket.
            foreach (string c in cells) Mouse(c, 0);
            Commands.Click("Spintowin_Manager.BET_SEND", "");
        }

        static List<T> Rows<T>(Transform content) where T : Component
        {
            // Children are kept in hierarchy order and those without a T are dropped, so index 0
            // is the first real row; an empty content gives an empty list.
            return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<T>()).Where(r => r != null).ToList();
        }

        /// <summary>
        /// GameObject.Find sees only active objects, so the panel holding this content must be
        /// open, or .transform throws.
        /// </summary>
        static List<T> Rows<T>(string content) where T : Component { return Rows<T>(GameObject.Find(content).transform); }

        /// <summary>
        /// Returns null while the ticket is not listed yet, which lets Until poll for a row without
        /// throwing.
        /// </summary>
        static Spintowin_PFB_Hist Row(string ticket) { return Rows<Spintowin_PFB_Hist>("Game_InfoContent").FirstOrDefault(r => Txt(r, "TxtTick_ID") == ticket); }

        /// <summary>
        /// Row is called twice, so the list is scanned twice; a missing ticket gives null and Until
        /// keeps waiting.
        /// </summary>
        static string Status(string ticket) { return Row(ticket) == null ? null : Txt(Row(ticket), "Txt_Status"); }

        /// <summary>
        /// Only the most recent slip is held here; earlier prints are reached through Prints.
        /// </summary>
        static string Printed { get { return PrintingManager.Instance.TicketText.text; } }

        /// <summary>
        /// Panels in this game show at scale 1 and hide at 0, as the PassScreen wait shows, so this
        /// serves as an open/closed check.
        /// </summary>
        static float Scale(string name) { return GameObject.Find(name).transform.localScale.x; }

        static List<PFB_AdvanceDraw> Slots() { return Rows<PFB_AdvanceDraw>("AdvanceContent"); }

        static void OpenSlots()
        {
            Commands.Click("AdvanceDraw_Hendler.CLICK_ADVANCE_DRAW_TIME", "");
            // Waiting for scale exactly 1 makes sure the panel has finished opening before its
            // toggles are read or clicked.
            Until(() => Slots().Count > 0 && AdvanceDraw_Hendler.Inst.transform.localScale.x == 1f);
        }

        /// <summary>
        /// Newest ticket first: the test takes Recent()[0] as the one just printed.
        /// </summary>
        static List<SpintToWin_PFB_Reprint> Recent() { return Rows<SpintToWin_PFB_Reprint>(Get<RectTransform>(SprinToWin_Reprint.Inst, "Scroll_Content")); }

        static List<SpinToWIn_PFB_CancelTicket> CancelList() { return Rows<SpinToWIn_PFB_CancelTicket>(Get<RectTransform>(SpinToWIn_CancelTicket.Inst, "Scroll_Content")); }

        [Fact]
        public void One_join_board_bets_spin_claims_history_and_report()
        {
            Boot();
            Login("spintowin", "spin123");
            Join();
            // join: last results in the strip (newest last, with its time), balance; then the round's timer
            var newest = Spintowin_History.Inst.WIn_History_List[9].GetComponent<Spintowin_histCard>();
            Assert.Matches(@"^\d$", newest.TxtCard_No.text);
            Assert.Matches(@"^\d\d:\d\d$", newest.TxtTime.text);
            Assert.Equal(GS.Inst._userData.TotalChips.ToString(), M.TxtTotalBalance.text);

            // Auto-claim is switched off both as the toggle value and by the click, so won tickets
            // stay "Not claim" for the claim steps below.
            Commands.Type("Spintowin_Manager.Toggle_AC", "false");
            Commands.Click("Spintowin_Manager.AC", "false");
            FreshRound();
            Assert.Matches("^00:1[34]$", Txt(Spintowin_TimerHendler.Inst, "TXT_Timer_Counter"));
            // Every balance assertion below is written as an offset from this snapshot.
            double start = GS.Inst._userData.TotalChips;

            // chip 20: left click adds, right click removes, double doubles, clear empties the board
            Chip("20");
            Assert.Equal(20, M.Selected_Bet_Amount);
            // Trace: two left clicks on 3 make 40, a left then a right on 8 leave 0, so the play
            // total is 40 and the shown balance is already 40 lower before anything is sent.
            Mouse("3", 0);
            Mouse("3", 0);
            Mouse("8", 0);
            Mouse("8", 1);
            Assert.Equal("40", M.TxtPlayChips.text);
            Assert.Equal("40", OnCell("3"));
            Assert.Equal("", OnCell("8"));
            Assert.Equal((start - 40).ToString(), M.TxtTotalBalance.text);
            // Double acts on the stake already on the board: 40 on cell 3 becomes 80.
            Commands.Click("Spintowin_Manager.CLICK_DOUBLE", "");
            Assert.Equal("80", OnCell("3"));
            Commands.Click("Spintowin_Manager.CLICK_CLEAR", "");
            Assert.Equal("", OnCell("3"));
            // Nothing was sent, so clearing puts the shown balance back to the snapshot.
            Assert.Equal(start.ToString(), M.TxtTotalBalance.text);

            // three tickets on every number (repeat re-places the last bet): all win; one on 1 and one on 2: one or both lose
            Chip("10");
            // Cost trace: the full board is 100, two repeats add 200, and the tickets on 1 and 2
            // add 10 each, 320 in all, which the balance wait below checks.
            Bet(Numbers);
            for (int i = 0; i < 2; i++)
            {
                Commands.Click("Spintowin_Manager.CLICK_REPET", "");
                Assert.Equal("10", OnCell("9"));
                Commands.Click("Spintowin_Manager.BET_SEND", "");
            }
            Bet("1");
            Bet("2");
            Until(() => GS.Inst._userData.TotalChips == start - 320);
            // this test's five tickets: the newest of the recent-ticket list that every bet refreshes
            Until(() => Recent().Count >= 5 && Printed.Contains("Ticket Id : " + Txt(Recent()[0], "Txt_TicketID")));
            var mine = Recent().Take(5).Select(r => Txt(r, "Txt_TicketID")).ToList();
            Assert.Equal("Bet successfully placed", M.TxtAdminText.text);
            Assert.Contains("10 KA DUM", Printed);
            // The last slip printed is the ticket on 2 with a stake of 10.
            Assert.Contains("  2           10", Printed);

            // spin and result: the centre number is the newest of the strip
            string drawTime = M.Txt_DROW_TIME.text;
            // the wheel turns as long as it did at 60 frames a second: 15 × the spin time in steps of 13.3 a second
            Until(() => Get<bool>(Spintowin_Spinner.Inst, "spinning"), 25);
            // Time.time is game time, so the measurement follows the game's own clock.
            float started = Time.time;
            Until(() => !Get<bool>(Spintowin_Spinner.Inst, "spinning"));
            // 15 steps at 13.3 a second is about 1.125 s per unit of GameSpinTimer; for example, 8
            // gives 9 s, accepted from 8.9 to 9.1.
            float spin = 1.125f * Get<int>(M, "GameSpinTimer");
            Assert.InRange(Time.time - started, spin - 0.1f, spin + 0.1f);
            Until(() => M.Txt_DROW_TIME.text != drawTime, 25);
            // The centre number and the newest strip card must agree before the result is taken.
            Until(() => Txt(M, "Txt_CenterSpin_Number") == newest.TxtCard_No.text);
            string result = newest.TxtCard_No.text;

            // history (the game's own panel): three wins wait, auto-claim was off
            Commands.Click("Spintowin_GameInfo.OPEN_INFO_SCREEN", "");
            Until(() => mine.All(t => Row(t) != null));
            var rows = mine.Select(Row).ToList();
            // Rows with 100 played are the full-board tickets; every digit is on them, so all
            // three win.
            var won = rows.Where(r => Txt(r, "Txt_Played") == "100").Select(r => Txt(r, "TxtTick_ID")).ToList();
            // If the draw is 1 or 2, one single ticket wins and one loses; for any other digit
            // both lose, hence one or two losses.
            var lost = rows.Where(r => Txt(r, "Txt_Status") == "Loss").Select(r => Txt(r, "TxtTick_ID")).ToList();
            Assert.Equal(3, won.Count);
            Assert.All(won, t => Assert.Equal("Not claim", Status(t)));
            Assert.InRange(lost.Count, 1, 2);
            Assert.All(won.Concat(lost), t => Assert.Matches("^[0-9A-Z]{10}$", t));
            int w = int.Parse(Txt(Row(won[0]), "Txt_Won"));
            // A 10 stake on the drawn digit pays 90 times the multiplier; Max keeps a 0 multiplier
            // from giving 0, so "0" or "1" give 90 and "2" gives 180.
            Assert.Equal(90 * System.Math.Max(1, int.Parse(M.X_Value)), w);
            // Zero unless 1 or 2 was drawn; that single win is left for claim-all to pay.
            int small = rows.Where(r => Txt(r, "Txt_Played") == "10").Sum(r => int.Parse(Txt(r, "Txt_Won")));   // the win of 1 or 2 when that came

            // ticket details of a row, then claim it from history
            Row(won[1]).ON_ROW_Click();
            Commands.Click("Spintowin_GameInfo.OPEN_FULL_DETAILS", "");
            // Half a second lets the popup reach full scale before its fields are read.
            StandIn.RunFor(0.5f);
            Assert.Equal(1f, Scale("FullDetailsBox"));
            Assert.Equal(won[1], Txt(Spintowin_GameInfo.Inst, "Txt_TicketID_Details"));
            Assert.Equal("₹" + w, Txt(Spintowin_GameInfo.Inst, "Txt_Won_Details"));
            Assert.Equal(result, Txt(Spintowin_GameInfo.Inst, "Txt_Result_Details"));
            Commands.Click("Spintowin_GameInfo.CLOSE_DETAILS_POP", "");
            Commands.Click("Spintowin_GameInfo.CLICL_SINGLE_CLAIM", "");
            Until(() => Status(won[1]) == "Claim");
            // Only the one selected ticket is paid, so the balance rises by exactly w.
            Assert.Equal(start - 320 + w, GS.Inst._userData.TotalChips);
            Commands.Click("Spintowin_GameInfo.CLOSE_INFO_SCREEN", "");
            // The pause lets the panel close before the typed claim, which lives on the manager's
            // screen.
            StandIn.RunFor(0.5f);

            // claim by typed ticket id: the win popup shows ticket, number, draw and amount
            var congrats = Spintowin_Congratulation.Inst;
            ClaimTyped("Spintowin_Manager", won[0]);
            Until(() => Txt(congrats, "TxtTicketID") == won[0]);
            Assert.Equal(w.ToString(), Txt(congrats, "TXT_WON_AMOUNT"));
            Assert.Equal(result, Txt(congrats, "TxtLuckyNumber"));
            Assert.Equal(drawTime, Txt(congrats, "TxtDrawTime"));
            Assert.True(congrats.transform.localScale.x > 0);
            // The typed claim pays won[0], making two wins paid in total.
            Until(() => GS.Inst._userData.TotalChips == start - 320 + 2 * w);

            // claim all, then a claimed or a losing ticket pays nothing
            Commands.Click("Spintowin_GameInfo.OPEN_INFO_SCREEN", "");
            // Reopening the history shows won[0] as claimed by the typed id, so claim-all has only
            // won[2] and any small win left.
            Until(() => Status(won[0]) == "Claim");
            Commands.Click("Spintowin_GameInfo.CLICK_ALL_CLAIM", "");
            Until(() => Status(won[2]) == "Claim");
            // Three full-board wins plus the small win, if any, have now been paid.
            Until(() => GS.Inst._userData.TotalChips == start - 320 + 3 * w + small);
            ClaimTyped("Spintowin_Manager", won[0]);
            // A second claim of an already paid ticket gives a message and no money.
            Until(() => Message.Contains("Ticket already claimed"));
            ClaimTyped("Spintowin_Manager", lost[0]);
            Until(() => Message.Contains("You Loss"));
            // Neither rejected claim changed the balance.
            Assert.Equal(start - 320 + 3 * w + small, GS.Inst._userData.TotalChips);

            // history with dates: a day without tickets, then today
            Commands.Type("Spintowin_GameInfo.TxtFrom_CAL", "1/1/2020");
            Commands.Type("Spintowin_GameInfo.Txt_To_CAL", "2/1/2020");
            Commands.Click("Spintowin_GameInfo.CLICL_VIEW", "");
            Until(() => Rows<Spintowin_PFB_Hist>("Game_InfoContent").Count == 0);
            // The day-first format without leading zeros matches what the date fields are typed
            // with above.
            string today = System.DateTime.Now.ToString("d/M/yyyy");
            Commands.Type("Spintowin_GameInfo.TxtFrom_CAL", today);
            Commands.Type("Spintowin_GameInfo.Txt_To_CAL", today);
            Commands.Click("Spintowin_GameInfo.CLICL_VIEW", "");
            Until(() => mine.All(t => Row(t) != null));
            var all = Rows<Spintowin_PFB_Hist>("Game_InfoContent");
            // Sums cover every row shown for today, including tickets from earlier runs, which is
            // why the report is compared with the whole list and not just this test's tickets.
            string play = all.Where(r => Txt(r, "Txt_Status") != "Canceled").Sum(r => int.Parse(Txt(r, "Txt_Played"))).ToString();
            string claimed = all.Where(r => Txt(r, "Txt_Status") == "Claim").Sum(r => int.Parse(Txt(r, "Txt_Won"))).ToString();

            // report (the sums of the history) and its printed slip
            Commands.Click("Spintowin_GameInfo.CLICK_GAME_REPORT", "");
            // The report replaces the history rows in the same content, as a single summary row.
            Until(() => Rows<Spintowin_PFB_Report>("Game_InfoContent").Count == 1);
            var report = Rows<Spintowin_PFB_Report>("Game_InfoContent")[0];
            Assert.Equal(play, Txt(report, "TxtPlay"));
            Assert.Equal(claimed, Txt(report, "TxtClaim"));
            Commands.Click("Spintowin_GameInfo.CLICL_REPRINT", "");
            // The printed slip carries the same play total as the report row.
            Assert.Contains("Sale Point : " + play, Printed);
        }

        [Fact]
        public void Two_advance_draw_cancels_account_results_reprint_auto_claim_password_and_leave()
        {
            Boot();
            Login("spintowin", "spin123");
            Join();
            Commands.Type("Spintowin_Manager.Toggle_AC", "true");
            // With auto-claim on, wins are paid at the draw, which the balance wait after the spin
            // relies on.
            Commands.Click("Spintowin_Manager.AC", "true");
            FreshRound();
            double start = GS.Inst._userData.TotalChips;

            // every number, auto-claim on
            Chip("10");
            Bet(Numbers);
            // One full-board ticket at chip 10 costs 100.
            Until(() => GS.Inst._userData.TotalChips == start - 100);

            // advance draw: the slots, the first 5 open ones, a bet on 4 printed once a slot
            OpenSlots();
            var open = Slots().Where(x => x.status != "completed").ToList();
            Assert.True(open.Count >= 5);
            // Slots already completed have their toggle disabled, so only open ones can be chosen.
            Assert.All(Slots().Except(open), x => Assert.False(x.Time_Toggle.interactable));
            Commands.Type("AdvanceDraw_Hendler.Input_NoOfTicks", "5");
            // Typing 5 and confirming the count picks the first five open slots, whose times are
            // kept in order.
            Commands.Click("AdvanceDraw_Hendler.Btn_Select_Count_Tick", "");
            Assert.Equal(5, AdvanceDraw_Hendler.Inst.Seletced_Draw);
            var times = open.Take(5).Select(x => x.TxtTime.text).ToList();
            Assert.All(open.Take(5), x => Assert.True(x.Time_Toggle.isOn));
            Commands.Click("AdvanceDraw_Hendler.Close_SC", "");
            Chip("10");
            // two chips on 4 and one on 6 for the 5 draws; taking 4 off leaves 6's stake
            Mouse("4", 0);
            Mouse("4", 0);
            Mouse("6", 0);
            // Trace: 4 gets 20 and 6 gets 10; a right click on 4 takes it all off, leaving 10
            // across 5 draws, which is the 50 shown.
            Mouse("4", 1);
            Assert.Equal("50", M.TxtPlayChips.text);
            Commands.Click("Spintowin_Manager.CLICK_CLEAR", "");
            // After the clear, one chip on 4 for the same 5 draws again shows 50, so the play
            // total is the stake times the chosen draws.
            Mouse("4", 0);
            Assert.Equal("50", M.TxtPlayChips.text);
            // The print count is taken before sending so that only this send's slips are read
            // below.
            int printed = Prints.Length;
            Commands.Click("Spintowin_Manager.BET_SEND", "");
            // Five tickets of 10 cost 50, so the balance is 150 below the snapshot.
            Until(() => GS.Inst._userData.TotalChips == start - 150 && times.All(t => Recent().Any(r => Txt(r, "Txt_Time") == t)));
            // slot[i] is the ticket for times[i], so both lists share one index.
            var slot = times.Select(t => Recent().First(r => Txt(r, "Txt_Time") == t && Txt(r, "Txt_Total_Point") == "10")).Select(r => Txt(r, "Txt_TicketID")).ToList();
            // a ticket printed a draw: its time, and a barcode of its id
            var tickets = Prints.Skip(printed).Select(File.ReadAllText).ToList();
            var ids = tickets.Select(Barcode).ToList();
            Assert.Equal(5, ids.Distinct().Count());
            Assert.All(tickets, t => Assert.Contains(" 12 Ka Power", t));
            // Each slip is matched to its slot through its barcode id, so the printing order does
            // not matter.
            for (int i = 0; i < tickets.Count; i++) Assert.Contains("Draw Time : " + times[slot.IndexOf(ids[i])], tickets[i]);

            // every open slot with a 1000 chip is more than the balance: the board refuses it, nothing taken
            OpenSlots();
            Commands.Click("AdvanceDraw_Hendler.SELECT_ALL", "true");
            // Select-all picks every open slot, at least five, so a 1000 chip would want at least
            // 5000.
            Assert.Equal(open.Count, AdvanceDraw_Hendler.Inst.Seletced_Draw);
            Commands.Click("AdvanceDraw_Hendler.Close_SC", "");
            Chip("1000");
            string shown = M.TxtTotalBalance.text;
            Mouse("7", 0);
            Assert.Equal("", OnCell("7"));
            Assert.Equal(shown, M.TxtTotalBalance.text);
            // The refused chip took nothing from the account balance either.
            Assert.Equal(start - 150, GS.Inst._userData.TotalChips);
            Commands.Click("Spintowin_Manager.CLICK_CLEAR", "");

            // a chip afterwards counts once: the slots opened again start with none picked
            OpenSlots();
            Commands.Click("AdvanceDraw_Hendler.Close_SC", "");
            Chip("10");
            Mouse("5", 0);
            // A single chip shows 10, so the draws chosen before are not carried over.
            Assert.Equal("10", M.TxtPlayChips.text);
            Commands.Click("Spintowin_Manager.CLICK_CLEAR", "");

            // cancel by typed ticket id, from the cancel list, from the account and from the history panel
            Commands.Click("Spintowin_Manager.OPEN_CENCEL_BET_POP", "1");
            Assert.Equal(1f, Scale("TicketCencel_SC"));
            Commands.Type("Spintowin_Manager.Input_Cencel_TicketID", slot[4]);
            Commands.Click("Spintowin_Manager.CLICK_CENCEL_BET", "");
            // Cancelling one 10 ticket refunds 10, leaving the balance 140 below the snapshot.
            Until(() => GS.Inst._userData.TotalChips == start - 140);
            Commands.Click("Spintowin_Manager.OPEN_CENCEL_BET_POP", "0");

            Commands.Click("SpinToWIn_CancelTicket.OPEN_TICKET_SCREEN", "");
            Until(() => CancelList().Any(r => r.Ticket_ID == slot[3]));
            // The ticket cancelled by typed id already shows as cancelled in this list.
            Assert.Equal("Ticket Canceled", Txt(CancelList().First(r => r.Ticket_ID == slot[4]), "Txt_Status"));
            CancelList().First(r => r.Ticket_ID == slot[3]).ON_ROW_Click();
            Commands.Click("SpinToWIn_CancelTicket.CLICK_CENCEL_BET", "");
            Until(() => Message.Contains("TICKET CANCEL SUCCESSFULLY."));
            Until(() => CancelList().Any(r => r.Ticket_ID == slot[3] && Txt(r, "Txt_Status") == "Ticket Canceled"));
            // The second cancel refunds another 10.
            Assert.Equal(start - 130, GS.Inst._userData.TotalChips);
            Commands.Click("SpinToWIn_CancelTicket.CLOSE_INFO_SCREEN", "");

            // counter account and net to pay for today, its slip, and a cancel from it
            Commands.Click("SpinToWin_Account.OPEN_INFO_SCREEN", "");
            var account = SpinToWin_Account.Inst;
            Until(() => Rows<SpinToWin_PFB_Account>("AccountContent").Count(r => slot.Contains(r.Ticket_ID)) == 5);
            var accountRows = Rows<SpinToWin_PFB_Account>("AccountContent");
            // The account list ends with a Total row whose play sum must equal the rows above it
            // and the view label.
            var total = accountRows.Last();
            Assert.Equal("Total", Txt(total, "Txt_Date"));
            string play = accountRows.Take(accountRows.Count - 1).Sum(r => int.Parse(Txt(r, "Txt_Play"))).ToString();
            Assert.Equal(play, Txt(total, "Txt_Play"));
            Assert.Equal(play, Txt(account, "Txt_View_Play"));
            Assert.Equal("Outstanding", Txt(account, "Lbl_View_OutStand"));
            Commands.Click("SpinToWin_Account.BTN_NetToPay", "");
            Commands.Click("SpinToWin_Account.CLICL_VIEW", "");
            Until(() => Rows<SpinToWin_PFB_Account>("AccountContent").Count(r => slot.Contains(r.Ticket_ID)) == 5);
            // NextPrint runs the click and returns the slip it produced.
            string slip = NextPrint(() => Commands.Click("SpinToWin_Account.CLICL_REPRINT", ""));
            Assert.Contains(" Net To Pay", slip);
            Assert.Contains("Play :       " + play, slip);
            accountRows = Rows<SpinToWin_PFB_Account>("AccountContent");
            // its barcode is the selected row's ticket: the first row, selected as the list comes
            Assert.Equal(accountRows[0].Ticket_ID, Barcode(slip));
            accountRows.First(r => r.Ticket_ID == slot[2]).ON_ROW_Click();
            Commands.Click("SpinToWin_Account.CLICK_CENCEL_BET", "");
            // A third cancel, from the account, refunds another 10.
            Until(() => GS.Inst._userData.TotalChips == start - 120);
            Commands.Click("SpinToWin_Account.CLOSE_INFO_SCREEN", "");
            StandIn.RunFor(0.5f);

            Commands.Click("Spintowin_GameInfo.OPEN_INFO_SCREEN", "");
            Until(() => Row(slot[1]) != null);
            Row(slot[1]).ON_ROW_Click();
            Commands.Click("Spintowin_GameInfo.CLICK_CENCEL_BET", "");
            Until(() => Status(slot[1]) == "Canceled");
            // A fourth cancel, from the history, leaves only slot[0] of the advance tickets.
            Assert.Equal(start - 110, GS.Inst._userData.TotalChips);
            Commands.Click("Spintowin_GameInfo.CLOSE_INFO_SCREEN", "");
            StandIn.RunFor(0.5f);

            // reprint a recent ticket
            Commands.Click("SprinToWin_Reprint.OPEN_REPRINT_SCREEN", "");
            Until(() => Recent().Any(r => Txt(r, "Txt_TicketID") == slot[0]));
            var again = Recent().First(r => Txt(r, "Txt_TicketID") == slot[0]);
            string reprint = NextPrint(() => again.ON_ROW_RePrint_Click());
            Assert.Equal("Printed", Txt(again, "Txt_Status"));
            Assert.Contains("10 KA DUM", reprint);
            Assert.Contains("Ticket Id : " + slot[0], reprint);
            // The newline makes sure the whole game id is matched, not just its start.
            Assert.Contains("Game ID : " + M.GameID + "\n", reprint);
            Assert.Equal(slot[0], Barcode(reprint));
            Commands.Click("SprinToWin_Reprint.CLOSE_REPRINT_SCREEN", "");

            // the round's result: auto-claim pays the wins at once
            string drawTime = M.Txt_DROW_TIME.text;
            // the wheel turns as long as it did at 60 frames a second: 15 × the spin time in steps of 13.3 a second
            Until(() => Get<bool>(Spintowin_Spinner.Inst, "spinning"), 25);
            float started = Time.time;
            Until(() => !Get<bool>(Spintowin_Spinner.Inst, "spinning"));
            float spin = 1.125f * Get<int>(M, "GameSpinTimer");
            Assert.InRange(Time.time - started, spin - 0.1f, spin + 0.1f);
            Until(() => M.Txt_DROW_TIME.text != drawTime, 25);
            var newest = Spintowin_History.Inst.WIn_History_List[9].GetComponent<Spintowin_histCard>();
            int w = 90 * System.Math.Max(1, int.Parse(M.X_Value));
            // The full-board ticket always wins w; a second w comes only when 4 is drawn, from the
            // one advance ticket left on 4.
            Until(() => GS.Inst._userData.TotalChips == start - 110 + w * (newest.TxtCard_No.text == "4" ? 2 : 1));

            // draw results by date
            Commands.Click("SpinToWin_Result.OPEN_RESULT_SC", "");
            Until(() => Rows<SpinToWIn_PFB_Result>("ResultContent").Count >= 10);
            var first = Rows<SpinToWIn_PFB_Result>("ResultContent")[0];
            // The result list is newest first, and its head matches the strip and the draw time.
            Assert.Equal(newest.TxtCard_No.text, Txt(first, "Txt_Result"));
            Assert.Equal(drawTime, Txt(first, "Txt_Time"));
            Commands.Type("SpinToWin_Result.Txt_Result_Date1", "1/1/2020");
            Commands.Click("SpinToWin_Result.CLICK_VIEW_RESULT", "");
            // An old date with no draws gives an empty list.
            Until(() => Rows<SpinToWIn_PFB_Result>("ResultContent").Count == 0);
            Commands.Click("SpinToWin_Result.CLOSE_RESULT_SC", "");

            // change password in the game: the game's own panel closes
            Commands.Click("Spintowin_Manager.Open_ChangePass_SC", "");
            Assert.Equal(1f, Scale("PassScreen"));
            // The password is changed and then changed back, so the login used at the start still
            // works afterwards.
            foreach (var pass in new[] { new[] { "spin123", "spin456" }, new[] { "spin456", "spin123" } })
            {
                Commands.Type("Spintowin_Manager.Input_OldPass", pass[0]);
                Commands.Type("Spintowin_Manager.Input_NewPass", pass[1]);
                Commands.Type("Spintowin_Manager.Input_ConfPass", pass[1]);
                Commands.Click("Spintowin_Manager.Btn_ChangePassword", "");
                Until(() => Scale("PassScreen") == 0f && Message.Contains("Password changed successfully"));
                // The panel is reopened after each change, so the loop ends with it open and the
                // game is left from there.
                Commands.Click("Spintowin_Manager.Open_ChangePass_SC", "");
            }

            // leave to Home
            Commands.Click("Spintowin_Manager.CLOSE_GAME", "");
            // Leaving the game returns to the Home scene.
            Until(() => Scene == "Home");
        }
    }
}
