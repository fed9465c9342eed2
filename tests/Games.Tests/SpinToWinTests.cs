using System.Collections.Generic;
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

        static readonly string[] Numbers = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };

        static Spintowin_Manager M { get { return Spintowin_Manager.Inst; } }

        static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        static string Txt(object owner, string field) { return Get<Text>(owner, field).text; }

        static void Join()
        {
            Commands.Click("HomeHendler.BTN_SpinToWin", "");
            Until(() => Scene == "SpinToWin" && M != null && M.TxtGameID.text != "");
        }

        // Waits for a round whose betting has just begun (the board locks 10 s before the draw)
        static void FreshRound()
        {
            Until(() => M.CLICK_ACTION && Spintowin_TimerHendler.Inst.TimerCountEndAmount >= 13, 25);
        }

        static void Mouse(string cell, int button)
        {
            StandIn.Click(GameObject.Find(cell), button);
            StandIn.Frame();
            StandIn.Frame();
        }

        static string OnCell(string cell) { return GameObject.Find(cell).GetComponent<_0To9_NumberHendler>().Txt_MyBet.text; }

        static void Chip(string value) { GameObject.Find(value).GetComponent<Button>().onClick.Invoke(); }

        static void Bet(params string[] cells)
        {
            foreach (string c in cells) Mouse(c, 0);
            Commands.Click("Spintowin_Manager.BET_SEND", "");
        }

        static List<T> Rows<T>(Transform content) where T : Component
        {
            return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<T>()).Where(r => r != null).ToList();
        }

        static List<T> Rows<T>(string content) where T : Component { return Rows<T>(GameObject.Find(content).transform); }

        static Spintowin_PFB_Hist Row(string ticket) { return Rows<Spintowin_PFB_Hist>("Game_InfoContent").FirstOrDefault(r => Txt(r, "TxtTick_ID") == ticket); }

        static string Status(string ticket) { return Row(ticket) == null ? null : Txt(Row(ticket), "Txt_Status"); }

        static string Printed { get { return PrintingManager.Instance.TicketText.text; } }

        static float Scale(string name) { return GameObject.Find(name).transform.localScale.x; }

        [Fact]
        public void One_join_board_bets_spin_claims_history_and_report()
        {
            Boot();
            Login("spintowin", "spin123");
            Join();
            // join: timer, last results in the strip (newest last, with its time), balance
            Assert.True(Spintowin_TimerHendler.Inst.TimerCountEndAmount > 0);
            var newest = M.GetComponent<Spintowin_Manager>() == null ? null : Spintowin_History.Inst.WIn_History_List[9].GetComponent<Spintowin_histCard>();
            Assert.Matches(@"^\d$", newest.TxtCard_No.text);
            Assert.Matches(@"^\d\d:\d\d$", newest.TxtTime.text);
            Assert.Equal(GS.Inst._userData.TotalChips.ToString(), M.TxtTotalBalance.text);

            Commands.Type("Spintowin_Manager.Toggle_AC", "false");
            Commands.Click("Spintowin_Manager.AC", "false");
            FreshRound();
            double start = GS.Inst._userData.TotalChips;

            // chip 20: left click adds, right click removes, double doubles, clear empties the board
            Chip("20");
            Assert.Equal(20, M.Selected_Bet_Amount);
            Mouse("3", 0);
            Mouse("3", 0);
            Mouse("8", 0);
            Mouse("8", 1);
            Assert.Equal("40", OnCell("3"));
            Assert.Equal("", OnCell("8"));
            Assert.Equal((start - 40).ToString(), M.TxtTotalBalance.text);
            Commands.Click("Spintowin_Manager.CLICK_DOUBLE", "");
            Assert.Equal("80", OnCell("3"));
            Commands.Click("Spintowin_Manager.CLICK_CLEAR", "");
            Assert.Equal("", OnCell("3"));
            Assert.Equal(start.ToString(), M.TxtTotalBalance.text);

            // three tickets on every number (repeat re-places the last bet): all win; one on 1 and one on 2: one or both lose
            Chip("10");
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
            Assert.Equal("Bet successfully placed", M.TxtAdminText.text);
            Assert.Contains("10 KA DUM", Printed);
            Assert.Contains("  2           10", Printed);

            // spin and result: the centre number is the newest of the strip
            string drawTime = M.Txt_DROW_TIME.text;
            Until(() => M.Txt_DROW_TIME.text != drawTime, 25);
            Until(() => Txt(M, "Txt_CenterSpin_Number") == newest.TxtCard_No.text);
            string result = newest.TxtCard_No.text;

            // history (the game's own panel): three wins wait, auto-claim was off
            Commands.Click("Spintowin_GameInfo.OPEN_INFO_SCREEN", "");
            Until(() => Rows<Spintowin_PFB_Hist>("Game_InfoContent").Count == 5);
            var rows = Rows<Spintowin_PFB_Hist>("Game_InfoContent");
            var won = rows.Where(r => Txt(r, "Txt_Status") == "Not claim").Select(r => Txt(r, "TxtTick_ID")).ToList();
            var lost = rows.Where(r => Txt(r, "Txt_Status") == "Loss").Select(r => Txt(r, "TxtTick_ID")).ToList();
            Assert.Equal(3, won.Count);
            Assert.InRange(lost.Count, 1, 2);
            Assert.All(won.Concat(lost), t => Assert.Matches("^[0-9A-Z]{10}$", t));
            int w = int.Parse(Txt(Row(won[0]), "Txt_Won"));
            Assert.Equal(90 * System.Math.Max(1, int.Parse(M.X_Value)), w);

            // ticket details of a row, claim it from history, then claim all
            Row(won[1]).ON_ROW_Click();
            Commands.Click("Spintowin_GameInfo.OPEN_FULL_DETAILS", "");
            StandIn.RunFor(0.5f);
            Assert.Equal(1f, Scale("FullDetailsBox"));
            Assert.Equal(won[1], Txt(Spintowin_GameInfo.Inst, "Txt_TicketID_Details"));
            Assert.Equal("₹" + w, Txt(Spintowin_GameInfo.Inst, "Txt_Won_Details"));
            Assert.Equal(result, Txt(Spintowin_GameInfo.Inst, "Txt_Result_Details"));
            Commands.Click("Spintowin_GameInfo.CLOSE_DETAILS_POP", "");
            Commands.Click("Spintowin_GameInfo.CLICL_SINGLE_CLAIM", "");
            Until(() => Status(won[1]) == "Claim");
            Assert.Equal(start - 320 + w, GS.Inst._userData.TotalChips);
            Row(won[2]).ON_ROW_Click();
            Commands.Click("Spintowin_GameInfo.CLICK_ALL_CLAIM", "");
            Until(() => Status(won[0]) == "Claim" && Status(won[2]) == "Claim");
            Until(() => GS.Inst._userData.TotalChips == start - 320 + 3 * w);

            // history with dates: a day without tickets, then today
            Commands.Type("Spintowin_GameInfo.TxtFrom_CAL", "1/1/2020");
            Commands.Type("Spintowin_GameInfo.Txt_To_CAL", "2/1/2020");
            Commands.Click("Spintowin_GameInfo.CLICL_VIEW", "");
            Until(() => Rows<Spintowin_PFB_Hist>("Game_InfoContent").Count == 0);
            string today = System.DateTime.Now.ToString("d/M/yyyy");
            Commands.Type("Spintowin_GameInfo.TxtFrom_CAL", today);
            Commands.Type("Spintowin_GameInfo.Txt_To_CAL", today);
            Commands.Click("Spintowin_GameInfo.CLICL_VIEW", "");
            Until(() => Rows<Spintowin_PFB_Hist>("Game_InfoContent").Count == 5);

            // report and its printed slip
            Commands.Click("Spintowin_GameInfo.CLICK_GAME_REPORT", "");
            Until(() => Rows<Spintowin_PFB_Report>("Game_InfoContent").Count == 1);
            var report = Rows<Spintowin_PFB_Report>("Game_InfoContent")[0];
            Assert.Equal("320", Txt(report, "TxtPlay"));
            Assert.Equal((3 * w).ToString(), Txt(report, "TxtClaim"));
            Commands.Click("Spintowin_GameInfo.CLICL_REPRINT", "");
            Assert.Contains("Sale Point : 320", Printed);
            Commands.Click("Spintowin_GameInfo.CLOSE_INFO_SCREEN", "");
            StandIn.RunFor(0.5f);

            // claim by typed ticket id: the popup shows ticket, number, draw and amount; a claimed or losing ticket pays nothing
            Commands.Click("Spintowin_Manager.Open_ChangePass_SC", "");
            Commands.Click("Spintowin_Manager.Close_Changepass_SC", "");
            Commands.Type("Spintowin_Manager.InputTicket_Text", won[0]);
            Commands.Click("Spintowin_Manager.TICKET_CLAIM", "");
            Until(() => Message.Contains("Ticket already claimed"));
            Commands.Type("Spintowin_Manager.InputTicket_Text", lost[0]);
            Commands.Click("Spintowin_Manager.TICKET_CLAIM", "");
            Until(() => Message.Contains("You Loss"));
            Assert.Equal(start - 320 + 3 * w, GS.Inst._userData.TotalChips);
        }
    }
}
