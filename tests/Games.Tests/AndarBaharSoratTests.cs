/*
 * Drives the Andar Bahar and Sorat scenes end to end through the test harness. Each test boots,
 * logs in, opens a game from the home screen, places bets by clicking board cells and command
 * buttons, then waits for the server's round to check wins, history statuses, claims, reports and
 * leaving. Send, Rows and Status read tickets back: Send waits for a new printed ticket id, and
 * the other two find history rows by that id. Every expected balance is derived from a start
 * balance and the exact bet sequence, so changing one bet changes the sums asserted later.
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
    // Andar Bahar (scene 11, ANDAR_BAHAR_*) and Sorat (scene 13, LUCKY_SORAT_*) from join to leave against the stand-in server
    [Collection("server")]
    public class AndarBaharSoratTests : PlayerTest
    {
        public AndarBaharSoratTests(ServerFixture server) : base(server) { }

        /// <summary>
        /// The twelve Sorat cell names in board order. The test finds cells by these GameObject
        /// names, so cells[0] is Amrela and cells[1] is Sun in the double and clear checks, and the
        /// history strip's card names must be among them.
        /// </summary>
        static readonly string[] Symbols = { "Amrela", "Sun", "Cow", "Kite", "Rose", "Egle", "Ball", "Lamp", "WatterDoll", "Gariyo", "Butterfly", "Rebit" };

        static UB_Manager AB { get { return UB_Manager.Inst; } }
        static Sorat_Manager SR { get { return Sorat_Manager.Inst; } }
        /// <summary>
        /// Compared exactly against derived sums such as start - 180, so any unexpected charge or
        /// refund fails the waits.
        /// </summary>
        static double Chips { get { return GS.Inst._userData.TotalChips; } }

        /// <summary>
        /// The joined predicate checks for a non-empty GameID as well as the scene name, so the
        /// join reply has arrived before any assert reads the board.
        /// </summary>
        void Join(string button, Func<bool> joined)
        {
            Boot();
            Login("andarbahar_sorat");
            Commands.Click("HomeHendler." + button, "");
            Until(joined);
        }

        /// <summary>
        /// Button 0 is a left click, which adds the selected chip, and 1 is a right click, which
        /// removes the cell's stack. Two frames then pass before the caller reads the bet text.
        /// </summary>
        static void Mouse(string cell, int button = 0)
        {
            StandIn.Click(GameObject.Find(cell), button);
            StandIn.Frame();
            StandIn.Frame();
        }

        // BET: the id of the ticket printed for it
        static string Send(string manager)
        {
            // Waits for the printing manager's current ticket id to change, so each call must
            // print a new ticket. A refused bet prints none and leaves Until waiting, which is why
            // the refused send at the end of the Andar Bahar test clicks BET_SEND directly.
            string before = (string)Get(PrintingManager.Instance, "currticketId");
            Commands.Click(manager + ".BET_SEND", "");
            Until(() => (string)Get(PrintingManager.Instance, "currticketId") != before);
            return (string)Get(PrintingManager.Instance, "currticketId");
        }

        static List<T> Rows<T>(object info) where T : Component
        {
            // Destroyed rows compare equal to null under Unity's overloaded ==, and they are
            // dropped here. Rows without a T component are skipped too, so the count covers only
            // one prefab type.
            return ((List<GameObject>)Get(info, "JunkList")).Where(g => g != null).Select(g => g.GetComponent<T>()).Where(r => r != null).ToList();
        }

        static string Status<T>(object info, string ticket) where T : Component
        {
            // Gives null when no row carries the ticket id, unlike "" for a row with an empty
            // status. A wait for "Claim" or "" therefore keeps polling until the row exists.
            var row = Rows<T>(info).FirstOrDefault(r => Txt(r, "TxtTick_ID") == ticket);
            return row == null ? null : Txt(row, "Txt_Status");
        }

        /// <summary>
        /// An empty string means no chips on the cell, for example after a right click or a clear.
        /// </summary>
        static string Bet(string cell) { return GameObject.Find(cell).GetComponent<UB_Number_Hendler>().Txt_MyBet.text; }

        /// <summary>
        /// A missing sprite gives "" so that comparisons with card names fail instead of throwing.
        /// </summary>
        static string SpriteName(Image image) { return image.sprite == null ? "" : image.sprite.name; }

        /// <summary>
        /// From and to are set to the same day of the current month, so View filters to that single
        /// day.
        /// </summary>
        static void PickDates(string info, int day)
        {
            Commands.Click(info + ".CLICK_FROM_CALANDR", "");
            Commands.Click("CalendarController.OnDateItemClick", day.ToString());
            Commands.Click(info + ".CLICK_TO_CALANDER", "");
            Commands.Click("CalendarController.OnDateItemClick", day.ToString());
            Commands.Click(info + ".CLICL_VIEW", "");
        }

        [Fact]
        public void AndarBahar_board_deal_win_claims_cancel_history_report_and_leave()
        {
            Join("BTN_Under_Bahar", () => Scene == "UndeBahar" && AB != null && AB.GameID != "");
            // join: next draw time, the five last results in the strip and the centre card; then the round's timer
            Assert.Matches(@"^\d\d:\d\d:\d\d [AP]M$", AB.Txt_DROW_TIME.text);
            // Each slot's sprite name is one of the letters c, f, k or l, a dash and a number.
            // Slot 0 must match the centre card.
            Assert.All(UB_History.Inst.WIn_History_List, slot => Assert.Matches("^[cfkl]-[0-9]+$", SpriteName(slot.GetComponent<Image>())));
            Assert.Equal(SpriteName(UB_History.Inst.WIn_History_List[0].GetComponent<Image>()), SpriteName(AB.Center_WinCardImage));

            // Bets are placed only while betting is open and at least 13 remains on the round
            // timer, so the sends below land in this round.
            Until(() => AB.CLICK_ACTION && UB_TimerHendler.Inst.TimerCountEndAmount >= 13, 25);
            Assert.Equal(UB_TimerHendler.Inst.TimerCountEndAmount.ToString(), Txt(UB_TimerHendler.Inst, "TXT_Timer_Counter"));
            double start = Chips;
            // chip 50: left click adds, right click removes the stack, a chip on Bahar takes Andar's back
            Chip("50");
            Mouse("Andar");
            Mouse("Andar");
            Mouse("Andar", 1);
            Assert.Equal("", Bet("Andar"));
            Mouse("Andar");
            Assert.Equal("50", Bet("Andar"));
            Mouse("Bahar");
            Assert.Equal("", Bet("Andar"));
            Assert.Equal("50", Bet("Bahar"));
            Commands.Click("UB_Manager.CLICK_DOUBLE", "");
            Assert.Equal("100", Bet("Bahar"));
            Assert.Equal((start - 100).ToString(), AB.TxtTotalBalance.text);
            // The sent tickets are big (Bahar 100), andar50, then with chip 10 andar10, bahar10
            // and the repeated bahar10b. The last Andar 10 is cleared before sending.
            string big = Send("UB_Manager");
            Mouse("Andar");
            string andar50 = Send("UB_Manager");
            Chip("10");
            Mouse("Andar");
            string andar10 = Send("UB_Manager");
            Mouse("Bahar");
            string bahar10 = Send("UB_Manager");
            Commands.Click("UB_Manager.CLICK_REPET", "");
            Assert.Equal("10", Bet("Bahar"));
            string bahar10b = Send("UB_Manager");
            Mouse("Andar");
            Commands.Click("UB_Manager.CLICK_CLEAR", "");
            Assert.Equal("", Bet("Andar"));
            // 180 = 100 + 50 + 10 + 10 + 10. The cleared Andar chip is never charged.
            Until(() => Chips == start - 180);
            Assert.Equal("Bet successfully placed", AB.TxtAdminText.text);
            // Andar holds 60 in two tickets and Bahar 120 in three. The win and claim sums below
            // rest on these totals.
            var tickets = new Dictionary<string, string[]> { ["Andar"] = new[] { andar50, andar10 }, ["Bahar"] = new[] { big, bahar10, bahar10b } };

            // the dealer deals Andar, Bahar, ... until the joker's rank; the side it lands on wins twice the bet
            Until(() => AB.ThrowCardJsonList.Count > 0, 20);
            var deal = Enumerable.Range(0, AB.ThrowCardJsonList.Count).Select(i => AB.ThrowCardJsonList[i].ToString().Trim('"')).ToList();
            // Cards alternate Andar, Bahar and so on, so an odd count ends on Andar. For example,
            // three cards put the last one, which matches the joker's rank, on Andar.
            string joker = AB.Win_Number, side = deal.Count % 2 == 1 ? "Andar" : "Bahar", lost = side == "Andar" ? "Bahar" : "Andar";
            Assert.Equal(joker.Split('-')[1], deal.Last().Split('-')[1]);
            // The multiplier is floored at 1, so a zero or missing boost still pays the base win.
            int x = Math.Max(1, int.Parse(AB.X_Value));
            var thrown = UB_Girl_Start.Inst.ThrowCardList;
            Until(() => thrown.Count == deal.Count);
            Assert.Equal(deal, thrown.Select(c => SpriteName(c.GetComponent<Image>())).ToList());
            // A copy of this round's cards, so the later wait can tell a new deal by a first card
            // not in this list.
            var dealtCards = thrown.ToList();
            Assert.Equal(joker, SpriteName(AB.Center_WinCardImage));
            Assert.True(((Animator)Get(UB_Girl_Start.Inst, "Girl_Anim")).GetCurrentAnimatorStateInfo(0).IsName("GirlIdel"));

            // the win popup and amount; the strip ends with the joker
            Until(() => AB.TotalWin_Chips > 0);
            // Pays twice the winning side's stake times x. With Bahar winning and x = 1, w = 2 ×
            // 120 = 240; with Andar winning and x = 2, w = 2 × 60 × 2 = 240.
            long w = 2 * (side == "Andar" ? 60 : 120) * x;
            Assert.Equal(w.ToString(), Txt(UB_Congratulation.Inst, "TXT_WON_AMOUNT"));
            Assert.Equal(w.ToString(), AB.TxtTotalWin.text);
            // Index 4 is the last of the five strip slots, where the newest result lands.
            Assert.Equal(joker, SpriteName(UB_History.Inst.WIn_History_List[4].GetComponent<Image>()));

            // history: wins wait to be claimed, the other side lost; the details of the newest ticket
            Commands.Click("UB_GameInfo.OPEN_INFO_SCREEN", "");
            Until(() => Rows<UB_PFB_History>(UB_GameInfo.Inst).Count == 5);
            Assert.All(tickets[side], t => Assert.Equal("Not claim", Status<UB_PFB_History>(UB_GameInfo.Inst, t)));
            Assert.All(tickets[lost], t => Assert.Equal("Loss", Status<UB_PFB_History>(UB_GameInfo.Inst, t)));
            Commands.Click("UB_GameInfo.OPEN_FULL_DETAILS", "");
            // The details show the newest ticket, bahar10b, without a row being picked. Its 10
            // chips win 20 × x only when Bahar won.
            Assert.Equal(bahar10b, Txt(UB_GameInfo.Inst, "Txt_TicketID_Details"));
            Assert.Equal("₹" + (side == "Bahar" ? 20 * x : 0), Txt(UB_GameInfo.Inst, "Txt_Won_Details"));
            Assert.Equal(joker, Txt(UB_GameInfo.Inst, "Txt_Result_Details"));
            Commands.Click("UB_GameInfo.CLOSE_DETAILS_POP", "");

            // claim from history (selected row), then claim all
            string first = tickets[side][0], second = tickets[side][1];
            Rows<UB_PFB_History>(UB_GameInfo.Inst).First(r => Txt(r, "TxtTick_ID") == second).ON_ROW_Click();
            Commands.Click("UB_GameInfo.CLICL_SINGLE_CLAIM", "");
            Until(() => Status<UB_PFB_History>(UB_GameInfo.Inst, second) == "Claim");
            Assert.Equal(start - 180 + 20 * x, Chips);
            // Claim all pays the remaining winners, bringing the balance to start - 180 + w.
            Commands.Click("UB_GameInfo.CLICK_ALL_CLAIM", "");
            Until(() => tickets[side].All(t => Status<UB_PFB_History>(UB_GameInfo.Inst, t) == "Claim"));
            Until(() => Chips == start - 180 + w);
            Commands.Click("UB_GameInfo.CLOSE_INFO_SCREEN", "");

            // claim by typed ticket id: a losing and a claimed ticket give errors
            ClaimTyped("UB_Manager", tickets[lost][0]);
            Until(() => Message.Contains("This ticket did not win"));
            ClaimTyped("UB_Manager", first);
            Until(() => Message.Contains("Ticket already claimed"));
            Assert.Equal(start - 180 + w, Chips);

            // next round: cancel the round's bets from the board, then a bet over the balance is refused
            Until(() => AB.CLICK_ACTION && UB_TimerHendler.Inst.TimerCountEndAmount >= 13, 25);
            double have = Chips;
            Chip("10");
            Mouse("Bahar");
            // One sent Bahar 10 and an unsent Andar 500 stack. Cancel must refund the sent bet and
            // drop the stack, which is why both the balance and the shown balance must return to
            // have.
            string cancelled = Send("UB_Manager");
            Chip("500");
            Mouse("Andar");
            Commands.Click("UB_Manager.CLICK_CENCEL_BET", "");
            Until(() => Chips == have && AB.TxtTotalBalance.text == have.ToString());
            // Stacks chips from the largest down, up to five clicks each while the shown balance
            // still covers the chip. The assert after the loop then requires the stack to exceed
            // the real balance, so the send is refused.
            foreach (string c in new[] { "1000", "500", "100", "50", "25", "10" })
            {
                Chip(c);
                for (int k = 0; k < 5 && double.Parse(AB.TxtTotalBalance.text) >= int.Parse(c); k++) Mouse("Andar");
            }
            Assert.True(int.Parse(Bet("Andar")) > have);
            Commands.Click("UB_Manager.BET_SEND", "");
            Until(() => Message.Contains("Insufficient balance"));
            Assert.Equal(have, Chips);

            // history filtered by another day is empty, by today it lists the cancelled bet; report with and without dates
            Commands.Click("UB_GameInfo.OPEN_INFO_SCREEN", "");
            // Six rows are the five from the first round plus the cancelled ticket. The refused
            // bet adds none.
            Until(() => Rows<UB_PFB_History>(UB_GameInfo.Inst).Count == 6);
            Assert.Equal("Canceled", Status<UB_PFB_History>(UB_GameInfo.Inst, cancelled));
            // other is any day of this month apart from today, 2 when today is the 1st. Every
            // ticket is from today, so filtering by it must empty the list.
            int today = DateTime.Now.Day, other = today == 1 ? 2 : 1;
            PickDates("UB_GameInfo", other);
            Until(() => Rows<UB_PFB_History>(UB_GameInfo.Inst).Count == 0);
            PickDates("UB_GameInfo", today);
            Until(() => Rows<UB_PFB_History>(UB_GameInfo.Inst).Count == 6);
            Commands.Click("UB_GameInfo.CLICK_GAME_REPORT", "");
            // Play counts only the 180 charged in the first round, so the cancelled and refused
            // bets add nothing. Win is w.
            Until(() => Rows<UB_PFB_Report>(UB_GameInfo.Inst).Count == 1 && Show("UB_PFB_Report").Contains("TxtPlay = 180"));
            Assert.Contains("TxtWin = " + w, Show("UB_PFB_Report"));
            PickDates("UB_GameInfo", other);
            Until(() => Show("UB_PFB_Report").Contains("TxtPlay = 0"));
            Commands.Click("UB_GameInfo.CLOSE_INFO_SCREEN", "");

            // leave while the cards are dealt and come back: the last Andar and Bahar cards lie on the table
            Until(() => thrown.Count > 0 && !dealtCards.Contains(thrown[0]), 25);
            var dealt = Enumerable.Range(0, AB.ThrowCardJsonList.Count).Select(i => AB.ThrowCardJsonList[i].ToString().Trim('"')).ToList();
            Commands.Click("UB_Manager.CLOSE_GAME", "");
            Until(() => Scene == "Home");
            Commands.Click("HomeHendler.BTN_Under_Bahar", "");
            Until(() => Scene == "UndeBahar" && AB != null && AB.GameID != "");
            var table = UB_Girl_Start.Inst.ThrowCardList.Select(c => SpriteName(c.GetComponent<Image>())).ToList();
            // The table keeps the last card of each side. Even deal indices went to Andar and odd
            // ones to Bahar, so a one-card deal expects an empty Bahar slot.
            Assert.Equal(new[] { dealt.Where((c, i) => i % 2 == 0).Last(), dealt.Count > 1 ? dealt.Where((c, i) => i % 2 == 1).Last() : "" }, table);

            Commands.Click("UB_Manager.CLOSE_GAME", "");
            Until(() => Scene == "Home");
        }
        [Fact]
        public void Sorat_twelve_symbols_spin_auto_claim_claims_history_report_cancel_and_leave()
        {
            Join("BTN_SORAT", () => Scene == "Sorat" && SR != null && SR.GameID != "");
            // join: limits, next draw time and the ten last symbols
            Assert.Equal("1", Txt(SR, "TxtMin_IN"));
            Assert.Equal("5000", Txt(SR, "TxtMax_IN"));
            Assert.Matches(@"^\d\d:\d\d:\d\d [AP]M$", SR.Txt_DROW_TIME.text);
            var strip = Sorat_History.Inst.WIn_History_List.Select(g => g.GetComponent<Sorat_HistCard>()).ToList();
            Assert.Equal(10, strip.Count);
            Assert.All(strip, h => Assert.Contains(h.MyCardName, Symbols));
            // Auto-claim is switched off both by the toggle and by the AC command, so only tickets
            // sent after it is turned on are paid at once.
            Commands.Type("Sorat_Manager.Toggle_AC", "false");
            Commands.Click("Sorat_Manager.AC", "false");

            Until(() => SR.CLICK_ACTION && Sorat_Timmerhendler.Inst.TimerCountEndAmount >= 13, 25);
            double start = Chips;
            // chip 10: left click adds, right click removes, double, clear
            Chip("10");
            Assert.Equal(10, SR.Selected_Bet_Amount);
            Mouse("Amrela");
            Mouse("Amrela");
            Assert.Equal("20", GameObject.Find("Amrela").GetComponent<Sorat_0_To_9_NumberHendler>().Txt_MyBet.text);
            // Trace with chip 10: Amrela goes to 20 and then back to "" after the right click. Sun
            // gets 10, and double makes it 20, so the play total is 20 and the shown balance is
            // start - 20. Clear then restores both.
            Mouse("Amrela", 1);
            Mouse("Sun");
            Commands.Click("Sorat_Manager.CLICK_DOUBLE", "");
            var cells = Symbols.Select(n => GameObject.Find(n).GetComponent<Sorat_0_To_9_NumberHendler>()).ToList();
            Assert.Equal(new[] { "", "20" }, cells.Take(2).Select(c => c.Txt_MyBet.text));
            Assert.Equal("20", SR.TxtPlayChips.text);
            Assert.Equal((start - 20).ToString(), SR.TxtTotalBalance.text);
            Commands.Click("Sorat_Manager.CLICK_CLEAR", "");
            Assert.Equal("", cells[1].Txt_MyBet.text);
            Assert.Equal(start.ToString(), SR.TxtTotalBalance.text);

            // all twelve symbols, three times (repeat); only the last ticket asks for auto-claim
            foreach (string n in Symbols) Mouse(n);
            Assert.Equal("120", SR.TxtPlayChips.text);
            string a = Send("Sorat_Manager");
            // the ticket renames the symbols, each apart from its points
            Assert.Matches(@"UMBRELLA +10[\s\S]* OX +10", PrintingManager.Instance.TicketText.text);
            Commands.Click("Sorat_Manager.CLICK_REPET", "");
            Assert.All(cells, c => Assert.Equal("10", c.Txt_MyBet.text));
            string b = Send("Sorat_Manager");
            // Auto-claim is turned on only before the third ticket, so c3 is the only one paid
            // without a claim.
            Commands.Type("Sorat_Manager.Toggle_AC", "true");
            Commands.Click("Sorat_Manager.AC", "true");
            Commands.Click("Sorat_Manager.CLICK_REPET", "");
            string c3 = Send("Sorat_Manager");
            // 360 = 3 tickets × 120.
            Until(() => Chips == start - 360);

            // the spin stops on the drawn symbol; the win popup shows the three tickets' win; the auto-claim ticket is paid
            Until(() => SR.TotalWin_Chips > 0, 25);
            string won = SR.Win_Number;
            // Each ticket covers all twelve symbols, so whichever is drawn, each ticket wins 110 ×
            // x. With x = 1, the popup shows 3 × 110 = 330.
            int w = 110 * Math.Max(1, int.Parse(SR.X_Value));
            Assert.Equal((3 * w).ToString(), Txt(Sorat_Congratulation.Inst, "TXT_WON_AMOUNT"));
            Assert.Equal((3 * w).ToString(), SR.TxtWinChips.text);
            // Exactly one spinner animation is scaled up, and it must be the drawn symbol's.
            var anim = Sorat_Spinner.Inst.Sorat_List.Single(g => g.transform.localScale.x > 0);
            Assert.Equal(won + "WinAnim", anim.name);
            Assert.True(anim.GetComponent<Animator>().enabled);
            // strip holds the components captured at join, so this passes only if the strip slots
            // are updated in place rather than replaced.
            Assert.Equal(won, strip[9].MyCardName);
            // Only c3 is paid automatically, adding a single w.
            Until(() => Chips == start - 360 + w);

            // history and the details of the newest ticket
            Commands.Click("Sorat_GameInfo.OPEN_INFO_SCREEN", "");
            Until(() => Rows<Sorat_PFB_Hist>(Sorat_GameInfo.Inst).Count == 3);
            Assert.Equal(new[] { "Not claim", "Not claim", "Claim" }, new[] { a, b, c3 }.Select(t => Status<Sorat_PFB_Hist>(Sorat_GameInfo.Inst, t)));
            Commands.Click("Sorat_GameInfo.OPEN_FULL_DETAILS", "");
            Assert.Equal(c3, Txt(Sorat_GameInfo.Inst, "Txt_TicketID_Details"));
            Assert.Equal("₹" + w, Txt(Sorat_GameInfo.Inst, "Txt_Won_Details"));
            Assert.Equal(won, Txt(Sorat_GameInfo.Inst, "Txt_Result_Details"));
            Commands.Click("Sorat_GameInfo.CLOSE_DETAILS_POP", "");

            // claim from history (selected row), claim all, then a typed claim of a claimed ticket
            Rows<Sorat_PFB_Hist>(Sorat_GameInfo.Inst).First(r => Txt(r, "TxtTick_ID") == a).ON_ROW_Click();
            Commands.Click("Sorat_GameInfo.CLICL_SINGLE_CLAIM", "");
            Until(() => Status<Sorat_PFB_Hist>(Sorat_GameInfo.Inst, a) == "Claim");
            Assert.Equal(start - 360 + 2 * w, Chips);
            Commands.Click("Sorat_GameInfo.CLICK_ALL_CLAIM", "");
            Until(() => Status<Sorat_PFB_Hist>(Sorat_GameInfo.Inst, b) == "Claim");
            Until(() => Chips == start - 360 + 3 * w);
            ClaimTyped("Sorat_Manager", b);
            Until(() => Message.Contains("Ticket already claimed"));

            // report with and without dates, history of today
            Commands.Click("Sorat_GameInfo.CLICK_GAME_REPORT", "");
            // Report totals count all three tickets' play and wins, including the auto-claimed
            // one.
            Until(() => Rows<Sorat_PFB_Report>(Sorat_GameInfo.Inst).Count == 1 && Show("Sorat_PFB_Report").Contains("TxtPlay = 360"));
            Assert.Contains("TxtWin = " + 3 * w, Show("Sorat_PFB_Report"));
            int today = DateTime.Now.Day;
            PickDates("Sorat_GameInfo", today == 1 ? 2 : 1);
            Until(() => Show("Sorat_PFB_Report").Contains("TxtPlay = 0"));
            Commands.Click("Sorat_GameInfo.CLICK_GAME_HISTORY", "");
            Until(() => Rows<Sorat_PFB_Hist>(Sorat_GameInfo.Inst).Count == 3);
            // The row is kept so the wait below can prove the list was rebuilt. The old row is
            // destroyed and compares equal to null, while three new rows take its place.
            var unfiltered = Rows<Sorat_PFB_Hist>(Sorat_GameInfo.Inst)[0];
            PickDates("Sorat_GameInfo", today);
            Until(() => unfiltered == null && Rows<Sorat_PFB_Hist>(Sorat_GameInfo.Inst).Count == 3);
            Commands.Click("Sorat_GameInfo.CLOSE_INFO_SCREEN", "");

            // a bet of the open round is cancelled from history and refunded
            Until(() => SR.CLICK_ACTION && Sorat_Timmerhendler.Inst.TimerCountEndAmount >= 12, 25);
            double have = Chips;
            // Chip 10 is still selected from the earlier bets, so this ticket costs 10.
            Mouse("Cow");
            string d = Send("Sorat_Manager");
            Until(() => Chips == have - 10);
            Commands.Click("Sorat_GameInfo.OPEN_INFO_SCREEN", "");
            // A ticket of the open round has a row with an empty status, not a missing one.
            Until(() => Status<Sorat_PFB_Hist>(Sorat_GameInfo.Inst, d) == "");
            // The newest row is selected by itself, so CLICK_CENCEL_BET acts on ticket d without a
            // row click.
            Assert.Equal(d, Sorat_GameInfo.Inst.SelectedRow_TicketID);
            Commands.Click("Sorat_GameInfo.CLICK_CENCEL_BET", "");
            Until(() => Status<Sorat_PFB_Hist>(Sorat_GameInfo.Inst, d) == "Canceled");
            Until(() => Chips == have);

            // leave to Home
            Commands.Click("Sorat_GameInfo.CLOSE_INFO_SCREEN", "");
            Commands.Click("Sorat_Manager.CLOSE_GAME", "");
            Until(() => Scene == "Home");
        }
    }
}
