using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Games.Tests
{
    // Lucky 12 Cards (scene 5, LUCKY_CARD_12_ONE_*) and Lucky 12 Cards 2 (scene 14, LUCKY_CARD_12_TWO_*) against the stand-in server
    [Collection("server")]
    public class Lucky12Tests : PlayerTest
    {
        public Lucky12Tests(ServerFixture server) : base(server) { }

        static readonly string[] Cards = { "c-11", "c-12", "c-13", "f-11", "f-12", "f-13", "k-11", "k-12", "k-13", "l-11", "l-12", "l-13" };

        static Lucky12_Manager M { get { return Lucky12_Manager.Inst; } }
        static Lucky12_GameInfo_Manager Info { get { return Lucky12_GameInfo_Manager.Inst; } }

        // Login and the game's button on Home (the board cells are in the scene)
        void Join(string homeButton, string scene)
        {
            Boot();
            Login("lucky12", "lucky123");
            Enter(homeButton, scene);
        }

        // The game's button on Home, until its table shows its game
        static void Enter(string homeButton, string scene)
        {
            Commands.Click("HomeHendler." + homeButton, "");
            Until(() => Scene == scene && M != null && M.TxtGameID.text != "");
        }

        // Waits for a round whose betting has just begun (the board locks 10 s before the draw)
        static void FreshRound()
        {
            Until(() => M.CLICK_ACTION && Lucky12_TimerHendler.Inst.TimerCountEndAmount >= 13, 25);
        }

        static KQJ_Number_Henlder Cell(string card) { return GameObject.Find(card).GetComponent<KQJ_Number_Henlder>(); }

        static void Mouse(string card, int button)
        {
            StandIn.Click(GameObject.Find(card), button);
            StandIn.Frame();
            StandIn.Frame();
        }


        static void Bet(IEnumerable<string> cards)
        {
            foreach (string c in cards) Mouse(c, 0);
            Commands.Click("Lucky12_Manager.BET_SEND", "");
        }

        static List<PFB_12INFO_HISTORY> Rows()
        {
            Transform content = GameObject.Find("Game_InfoContent").transform;
            return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<PFB_12INFO_HISTORY>()).Where(r => r != null).ToList();
        }

        static PFB_12INFO_HISTORY Row(string ticket) { return Rows().FirstOrDefault(r => Txt(r, "TxtTick_ID") == ticket); }

        static string Congrats { get { return Show("Luky12_Congratulation"); } }

        static string CardSprite(Image image) { return image.sprite == null ? "" : image.sprite.name; }

        // What one 10-chip hit pays (11 times) with the round's X reward, as the newest card of the strip shows it
        static int Hit()
        {
            var newest = Lucky12_CardHistoryManager.Inst.CardWIn_History_List[9].GetComponent<Lucky12_HistoryCards>();
            return newest.transform.GetChild(2).localScale.x > 0 ? 110 * int.Parse(Get<Image>(newest, "MyXImage").sprite.name) : 110;
        }

        [Fact]
        public void One_join_board_bets_spin_win_and_claims()
        {
            Join("BTN_LuckyCard_12", "12LuckyCards");
            // join: limits, timer, last results in the strip (newest last, with its time)
            Assert.Equal("IN :1", Txt(M, "TxtMin_IN"));
            Assert.Equal("IN :5000", Txt(M, "TxtMax_IN"));
            Until(() => Lucky12_TimerHendler.Inst.TimerCountEndAmount > 0, 30);
            var strip = Lucky12_CardHistoryManager.Inst.CardWIn_History_List;
            Assert.Matches(@"\d\d:\d\d [AP]M", strip[9].GetComponent<Lucky12_HistoryCards>().TxtTime.text);
            Assert.StartsWith("card", CardSprite(strip[9].transform.GetChild(0).GetComponent<Image>()));

            Commands.Type("Lucky12_Manager.Toggle_AC", "false");
            Commands.Click("Lucky12_Manager.AC", "false");
            FreshRound();
            double start = double.Parse(M.TxtTotalBalance.text);

            // chip 10, left click adds, right click removes, clear empties the board
            Chip("10");
            Assert.Equal(10, M.Selected_Bet_Amount);
            Mouse("k-13", 0);
            Mouse("k-13", 0);
            Mouse("c-11", 0);
            Mouse("k-13", 1);
            Assert.Equal("10", Cell("k-13").Txt_MyBet.text);
            Assert.Equal("10", Cell("c-11").Txt_MyBet.text);
            Assert.Equal("20", M.TxtPlayChips.text);
            Assert.Equal((start - 20).ToString(), M.TxtTotalBalance.text);
            // a stake no larger than the chip comes off whole and goes back whole, whatever the chip now is
            Chip("50");
            Mouse("c-11", 1);
            Assert.Equal("10", M.TxtPlayChips.text);
            Assert.Equal((start - 10).ToString(), M.TxtTotalBalance.text);
            Chip("10");
            Commands.Click("Lucky12_Manager.CLICK_CLEAR", "");
            Assert.Equal("", Cell("k-13").Txt_MyBet.text);
            Assert.Equal("0", M.TxtPlayChips.text);

            // three tickets on clubs+diamonds, three on spades+hearts (repeat re-places the last bet): three of them win
            string[] cf = Cards.Take(6).ToArray(), kl = Cards.Skip(6).ToArray();
            Bet(cf);
            for (int i = 0; i < 2; i++) { Commands.Click("Lucky12_Manager.CLICK_REPET", ""); Commands.Click("Lucky12_Manager.BET_SEND", ""); }
            Bet(kl);
            Commands.Click("Lucky12_Manager.CLICK_REPET", "");
            Assert.Equal("10", Cell("l-13").Txt_MyBet.text);
            Assert.Equal("60", M.TxtPlayChips.text);
            Commands.Click("Lucky12_Manager.BET_SEND", "");
            Commands.Click("Lucky12_Manager.CLICK_REPET", "");
            Commands.Click("Lucky12_Manager.BET_SEND", "");
            Until(() => GS.Inst._userData.TotalChips == start - 360);
            Assert.Equal("Bet successfully placed", M.TxtAdminText.text);
            Assert.Contains("Draw Time : " + M.Txt_DROW_TIME.text + "\n", PrintingManager.Instance.TicketText.text);
            Assert.NotEqual("", M.Txt_DROW_TIME.text);

            // repeat and double past the balance: the server refuses the bet
            Commands.Click("Lucky12_Manager.CLICK_REPET", "");
            while (double.Parse(M.TxtPlayChips.text) <= GS.Inst._userData.TotalChips) Commands.Click("Lucky12_Manager.CLICK_DOUBLE", "");
            Assert.Equal((int.Parse(M.TxtPlayChips.text) / 6).ToString(), Cell("k-11").Txt_MyBet.text);
            Commands.Click("Lucky12_Manager.BET_SEND", "");
            Until(() => Message.Contains("Insufficient balance"));
            Assert.Equal(start - 360, GS.Inst._userData.TotalChips);

            // spin and result: the centre card is the newest of the strip; the win popup shows the round's win
            Until(() => M.TotalWin_Chips > 0, 25);
            int w = Hit();
            Assert.Contains("= " + 3 * w, Congrats);
            Assert.Equal("WIN : ₹" + 3 * w, M.TxtWinChips.text);
            Until(() => !M.XANIM.activeSelf);
            Assert.Equal(CardSprite(strip[9].transform.GetChild(0).GetComponent<Image>()), CardSprite(Get<Image>(M, "CenterWinCardName")));

            // history: auto-claim was off, so three wins wait and three lost
            Commands.Click("Lucky12_GameInfo_Manager.OPEN_INFO_SCREEN", "");
            Until(() => Rows().Count == 6);
            var won = Rows().Where(r => Txt(r, "Txt_Status") == "Not claim").Select(r => Txt(r, "TxtTick_ID")).ToList();
            var lost = Rows().Where(r => Txt(r, "Txt_Status") == "Loss").Select(r => Txt(r, "TxtTick_ID")).ToList();
            Assert.Equal(3, won.Count);
            Assert.Equal(3, lost.Count);
            Assert.All(won.Concat(lost), t => Assert.Matches("^[0-9A-Z]{10}$", t));

            // ticket details of a row
            Row(won[1]).ON_ROW_Click();
            Commands.Click("Lucky12_GameInfo_Manager.OPEN_FULL_DETAILS", "");
            StandIn.RunFor(0.5f);
            Assert.Equal(1f, GameObject.Find("FullDetailsBox").transform.localScale.x);
            Assert.Equal(won[1], Txt(Info, "Txt_TicketID_Details"));
            Assert.Equal("₹" + w, Txt(Info, "Txt_Won_Details"));
            Commands.Click("Lucky12_GameInfo_Manager.CLOSE_DETAILS_POP", "");

            // claim from history (selected row), then claim all
            Commands.Click("Lucky12_GameInfo_Manager.CLICL_SINGLE_CLAIM", "");
            Until(() => Row(won[1]) != null && Txt(Row(won[1]), "Txt_Status") == "Claim");
            Assert.Equal(start - 360 + w, GS.Inst._userData.TotalChips);
            Commands.Click("Lucky12_GameInfo_Manager.CLICK_ALL_CLAIM", "");
            Until(() => Rows().Count(r => Txt(r, "Txt_Status") == "Claim") == 3);
            Until(() => GS.Inst._userData.TotalChips == start - 360 + 3 * w);
            Commands.Click("Lucky12_GameInfo_Manager.CLOSE_INFO_SCREEN", "");

            // claim by typed ticket id: a claimed ticket and a losing ticket give an error
            ClaimTyped("Lucky12_Manager", won[0]);
            Until(() => Message.Contains("Ticket already claimed"));
            ClaimTyped("Lucky12_Manager", lost[0]);
            Until(() => Message.Contains("This ticket did not win"));
            Assert.Equal(start - 360 + 3 * w, GS.Inst._userData.TotalChips);
        }

        [Fact]
        public void Two_cancel_rejoin_in_a_spin_auto_claim_history_report_leave_and_a_print_off_rejoin_brings_the_last_bet_back()
        {
            Join("BTN_LuckyCard_12_New", "12LuckyCards_New");
            Assert.Equal("Welcome,lucky12", M.Txt_UserName.text);
            FreshRound();
            double start = double.Parse(M.TxtTotalBalance.text);
            Chip("50");
            Bet(new[] { "k-13" });
            Chip("10");
            Bet(Cards);
            Until(() => GS.Inst._userData.TotalChips == start - 170);

            // cancel the 50 bet while the round is open: refunded, the row shows it cancelled
            Commands.Click("Lucky12_GameInfo_Manager.OPEN_INFO_SCREEN", "");
            Until(() => Rows().Count == 2);
            var cancel = Rows().First(r => Txt(r, "Txt_Played") == "50");
            string cancelled = Txt(cancel, "TxtTick_ID"), ticket = Txt(Rows().First(r => r != cancel), "TxtTick_ID");
            cancel.ON_ROW_Click();
            Commands.Click("Lucky12_GameInfo_Manager.CLICK_CENCEL_BET", "");
            Until(() => Row(cancelled) != null && Txt(Row(cancelled), "Txt_Status") == "Canceled");
            Until(() => GS.Inst._userData.TotalChips == start - 120);
            Commands.Click("Lucky12_GameInfo_Manager.CLOSE_INFO_SCREEN", "");

            // leave while the wheel turns and come back in the same spin: the spin resumes and the result shows
            Until(() => Lucky12_SoundManager.Inst.SFXAdio_spin.clip != null && Lucky12_SoundManager.Inst.SFXAdio_spin.clip.name == "SFX_1", 20);
            Commands.Click("Lucky12_Manager.CLOSE_GAME", "");
            Until(() => Scene == "Home");
            Enter("BTN_LuckyCard_12_New", "12LuckyCards_New");
            Assert.Equal("SFX_1", Lucky12_SoundManager.Inst.SFXAdio_spin.clip.name);
            Assert.True(M.GameSpinTimer > 0);
            Assert.False(M.CLICK_ACTION);
            Assert.True(M.XANIM.activeSelf);
            Until(() => !M.XANIM.activeSelf);
            Assert.StartsWith("card", CardSprite(Get<Image>(M, "CenterWinCardName")));

            // auto-claim is on: the win is paid at once
            Until(() => M.TotalWin_Chips > 0);
            int w = Hit();
            Assert.Contains("= " + w, Congrats);
            Until(() => GS.Inst._userData.TotalChips == start - 120 + w);
            Commands.Click("Lucky12_GameInfo_Manager.OPEN_INFO_SCREEN", "");
            Until(() => Row(ticket) != null);
            Assert.Equal("Claim", Txt(Row(ticket), "Txt_Status"));

            // a bet of a drawn round can no longer be cancelled
            Row(ticket).ON_ROW_Click();
            Commands.Click("Lucky12_GameInfo_Manager.CLICK_CENCEL_BET", "");
            Until(() => Message.Contains("can not be cancelled"));

            // report, unfiltered and filtered by dates picked on the calendar
            Commands.Click("Lucky12_GameInfo_Manager.CLICK_GAME_REPORT", "");
            Until(() => StandIn.Find<PFB_12ReportList>() != null && Show("PFB_12ReportList").Contains("TxtPlay = 120"));
            Assert.Contains("TxtWin = " + w, Show("PFB_12ReportList"));
            int today = DateTime.Now.Day, other = today == 1 ? 2 : 1;
            Commands.Click("Lucky12_GameInfo_Manager.CLICK_FROM_CALANDR", "");
            Commands.Click("CalendarController.OnDateItemClick", other.ToString());
            Commands.Click("Lucky12_GameInfo_Manager.CLICK_TO_CALANDER", "");
            Commands.Click("CalendarController.OnDateItemClick", other.ToString());
            Commands.Click("Lucky12_GameInfo_Manager.CLICL_VIEW", "");
            Until(() => Show("PFB_12ReportList").Contains("TxtPlay = 0"));
            Commands.Click("Lucky12_GameInfo_Manager.CLICK_FROM_CALANDR", "");
            Commands.Click("CalendarController.OnDateItemClick", today.ToString());
            Commands.Click("Lucky12_GameInfo_Manager.CLICK_TO_CALANDER", "");
            Commands.Click("CalendarController.OnDateItemClick", today.ToString());
            Commands.Click("Lucky12_GameInfo_Manager.CLICL_VIEW", "");
            Until(() => Show("PFB_12ReportList").Contains("TxtPlay = 120"));

            // history filtered by today's date
            Commands.Click("Lucky12_GameInfo_Manager.CLICK_GAME_HISTORY", "");
            Until(() => Rows().Count == 2);
            var unfiltered = Rows()[0];
            Commands.Click("Lucky12_GameInfo_Manager.CLICL_VIEW", "");
            Until(() => unfiltered == null && Rows().Count == 2 && Row(ticket) != null);

            // leave to Home
            Commands.Click("Lucky12_GameInfo_Manager.CLOSE_INFO_SCREEN", "");
            Commands.Click("Lucky12_Manager.CLOSE_GAME", "");
            Until(() => Scene == "Home");

            // print off (the print toggle of the Lucky 12 Fruit table), bet, leave and join again in the same round: the last bet is back on the board
            Commands.Click("HomeHendler.BTN_LuckyCard_12_Coupen", "");
            Until(() => Scene == "12LuckyCards_Coupen" && Lucky12_Coupen_Manager.Inst != null && Lucky12_Coupen_Manager.Inst.TxtGameID.text != "");
            Commands.Type("Lucky12_Coupen_Manager.Toggle_P", "false");
            Commands.Click("Lucky12_Coupen_Manager.Print_ON_OFF", "Toggle_P");
            Commands.Click("Lucky12_Coupen_Manager.CLOSE_GAME", "");
            Until(() => Scene == "Home");
            Enter("BTN_LuckyCard_12_New", "12LuckyCards_New");
            FreshRound();
            // auto-claim off: should this bet win after the test, the win waits and the account that the other test counts on stays as it is
            Commands.Type("Lucky12_Manager.Toggle_AC", "false");
            Commands.Click("Lucky12_Manager.AC", "false");
            double before = GS.Inst._userData.TotalChips;
            Chip("20");
            Bet(new[] { "k-13", "c-11" });
            Until(() => GS.Inst._userData.TotalChips == before - 40);
            Commands.Click("Lucky12_Manager.CLOSE_GAME", "");
            Until(() => Scene == "Home");
            Enter("BTN_LuckyCard_12_New", "12LuckyCards_New");
            Assert.Equal("20", Cell("k-13").Txt_MyBet.text);
            Assert.Equal("20", Cell("c-11").Txt_MyBet.text);
            Assert.Equal("", Cell("f-11").Txt_MyBet.text);
            Assert.Equal("40", M.TxtPlayChips.text);
        }
    }
}
