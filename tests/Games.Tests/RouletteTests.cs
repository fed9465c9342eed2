using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Games.Tests
{
    // Roulette 00 (scene 6) and Roulette 0 (scene 7) from join to leave, as a person plays them against the stand-in server
    [Collection("server")]
    public class RouletteTests : PlayerTest
    {
        // One table's classes (both scenes have the same jobs under other class names)
        public class Game
        {
            public string Scene, Home, Mgr, Info, Ball, Box, Strip, Slot, Timer, Cong, Row, Report, Code;
            public string[] Cover;   // outside cells and zeros that cover every pocket
            public string Split;     // an inside cell of the zeros' corner of the board
            public int Pockets;
        }

        static readonly Dictionary<string, Game> Games = new Dictionary<string, Game>
        {
            ["00"] = new Game
            {
                Scene = "Roulate_00", Home = "BTN_Roullate", Mgr = "Roullate00_Manager", Info = "Roullate00_GameInfo_Manager",
                Ball = "Roullate00_ball", Box = "Roullate00_Bet_HightLight", Strip = "Roullate00_NumberHistory_Manager", Slot = "Roullate00_HistoryList",
                Timer = "Roullate00_Timer_hendler", Cong = "Roullate00_Congratulation", Row = "Roullate00_PFB_History", Report = "Roullate00_PFB_Report",
                Code = "RL00", Cover = new[] { "_1to18", "_19to36", "0", "00" }, Split = "0-00", Pockets = 38
            },
            ["0"] = new Game
            {
                Scene = "Roulate_0", Home = "BTN_Roullate0", Mgr = "Roullate_0_Manager", Info = "Roullate_0_GameInfo_Manager",
                Ball = "Roullate_0_Ball", Box = "Roullate_0_Bet_Hightlight", Strip = "Roullate_0_10Card_History", Slot = "Roullate_0_HistList",
                Timer = "Roullate_0_TimerHendler", Cong = "Roullate_0_Congratulation", Row = "Roullate_0_PFB_History", Report = "Roullate_0_PFB_Report",
                Code = "RL0", Cover = new[] { "_1to18", "_19to36", "0" }, Split = "0-3", Pockets = 37
            },
        };
        static readonly int[] Red = { 1, 3, 5, 7, 9, 12, 14, 16, 18, 19, 21, 23, 25, 27, 30, 32, 34, 36 };

        public RouletteTests(ServerFixture server) : base(server) { }

        Game G;
        object M { get { return Commands.Instance(G.Mgr); } }
        object Info { get { return Commands.Instance(G.Info); } }
        static double Chips { get { return GS.Inst._userData.TotalChips; } }
        static string Ticket { get { return (string)Get(PrintingManager.Instance, "currticketId"); } }
        static Component Part(GameObject g, string type) { return g.GetComponent(Scenes.GameType(type)); }
        string Cell(string cell) { return Txt(Part(GameObject.Find(cell), G.Box), "Txt_MyBet"); }
        string Won { get { return Txt(Commands.Instance(G.Cong), "TXT_WON_AMOUNT"); } }
        void Click(string method, string args = "") { Commands.Click(method.Contains('.') ? method : G.Mgr + "." + method, args); }

        // Log in and open the table from Home (the board and the wheel are in the scene)
        void Join(string game, string user = "roulette", string password = "roulette123")
        {
            G = Games[game];
            Boot();
            Login(user, password);
            Enter();
        }

        void Enter()
        {
            Click("HomeHendler." + G.Home);
            Until(() => Scene == G.Scene && (string)Get(M, "GameID") != "");
        }

        // Betting has just opened (the board locks in the last 10 s)
        void FreshRound() { Until(() => (bool)Get(M, "CLICK_ACTION") && (float)Get(Commands.Instance(G.Timer), "TimerCountEndAmount") >= 14, 30); }

        // A few frames at a time while the board is open, so that its countdown does not run ahead of the server's
        static void Soon(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++) { Thread.Sleep(10); StandIn.Frame(); }
            Assert.True(done(), "no reply");
        }

        static void Press(string cell, int button = 0)
        {
            StandIn.Click(GameObject.Find(cell), button);
            StandIn.Frame();
            StandIn.Frame();
        }


        void AutoClaim(bool on)
        {
            Commands.Type(G.Mgr + ".Toggle_AC", on.ToString());
            Click("AC", on.ToString());
        }

        // BET: the wallet goes down by the stake; returns the printed ticket's id
        string Send(int stake)
        {
            double before = Chips;
            string last = Ticket;
            Click("BET_SEND");
            Soon(() => Chips == before - stake && Ticket != last);
            return Ticket;
        }

        // The history or report rows on the panel
        IEnumerable<GameObject> Live { get { return ((List<GameObject>)Get(Info, "JunkList")).Where(g => g != null); } }
        Component Row(string ticket) { return Live.Select(g => Part(g, G.Row)).FirstOrDefault(r => Txt(r, "TxtTick_ID") == ticket); }
        string Status(string ticket) { var r = Row(ticket); return r == null ? null : Txt(r, "Txt_Status"); }
        void RowClick(string ticket) { var r = Row(ticket); r.GetType().GetMethod("ON_ROW_Click").Invoke(r, null); }
        string ReportPlay { get { var r = Live.Select(g => Part(g, G.Report)).FirstOrDefault(); return r == null ? null : Txt(r, "TxtPlay"); } }

        // Acts on the panel, then waits until the rows shown before are replaced by the reply's
        void Refresh(string method, bool rows = true)
        {
            var before = Live.ToList();
            Click(G.Info + "." + method);
            Until(() => before.All(g => g == null) && Live.Any() == rows);
        }

        void OpenInfo()
        {
            var info = (Component)Info;
            Click(G.Info + ".OPEN_INFO_SCREEN");
            // (a history reply that comes before the panel has begun to open is not shown: ask again once it is open)
            Until(() => info.transform.localScale.x == 1);
            Refresh("CLICK_GAME_HISTORY");
        }

        [Theory]
        [InlineData("00")]
        [InlineData("0")]
        public void Join_shows_timer_last_results_and_wallet_hover_lights_linked_numbers_then_leave(string game)
        {
            Join(game);
            Assert.Matches("^GAME ID : " + G.Code + @"[1-9]\d{3,}$", Txt(M, "TxtGameID"));
            Assert.Equal(Chips.ToString(), Txt(M, "TxtTotalBalance"));
            Assert.Matches(@"^\d\d:\d\d:\d\d [AP]M$", Txt(M, "Txt_DROW_TIME"));
            Assert.InRange(int.Parse(Txt(Commands.Instance(G.Timer), "TXT_Timer_Counter")), 0, 14);
            var slots = (List<GameObject>)Get(Commands.Instance(G.Strip), "CardWIn_History_List");
            var pockets = Enumerable.Range(0, 37).Select(n => n.ToString()).Concat(new[] { "00" }).Take(G.Pockets);
            Assert.Equal(10, slots.Count);
            Assert.All(slots, s => Assert.Contains(((Text)Get(Part(s, G.Slot), "TxtMyNumber")).text, pockets));
            if (game == "00") Assert.Equal("IN :5000", Txt(M, "TxtMax_IN"));

            // the pointer on a dozen lights its twelve numbers, and only those
            Func<int, bool> lit = n => GameObject.Find(n.ToString()).GetComponent<Image>().enabled;
            StandIn.Hover(GameObject.Find("_2st12"));
            StandIn.Hover(null);
            Assert.False(lit(13));
            StandIn.Hover(GameObject.Find("_1st12"));
            Assert.All(Enumerable.Range(1, 12), n => Assert.True(lit(n)));
            Assert.False(lit(13));
            StandIn.Hover(null);
            Assert.False(lit(1));
            // an inside cell lights the numbers it covers
            StandIn.Hover(GameObject.Find("17-20"));
            Assert.True(lit(17) && lit(20));
            Assert.False(lit(18));
            StandIn.Hover(null);
            Assert.False(lit(17));

            Click("CLOSE_GAME");
            Until(() => Scene == "Home");
        }

        [Fact]
        public void Chips_then_a_bet_over_the_balance_or_over_the_limit_is_refused_and_with_print_off_joining_again_brings_the_last_bet_back()
        {
            // another terminal: its ticket stays out of the round test's history and report
            Join("00", "demo", "demo123");
            Chip("Chip_500");
            Assert.Equal(500, Roullate00_Manager.Inst.Selected_Bet_Amount);
            Assert.Equal(1.2f, GameObject.Find("Chip_500").transform.localScale.x);
            Assert.Equal(1f, GameObject.Find("Chip_1").transform.localScale.x);
            FreshRound();

            // DOUBLE until the balance no longer covers the cell's stake: the board refuses it
            Press("20");
            int stake = 500;
            while (true)
            {
                string shown = Txt(M, "TxtTotalBalance");
                Click("CLICK_DOUBLE");
                if (Cell("20") == stake.ToString())
                {
                    Assert.Equal(shown, Txt(M, "TxtTotalBalance"));
                    Assert.True(double.Parse(shown) < stake);
                    break;
                }
                stake *= 2;
                Assert.Equal(stake.ToString(), Cell("20"));
            }
            // one number over 5000 is outside the limits
            Assert.True(stake > 5000);
            Click("BET_SEND");
            Soon(() => Message.Contains("must be between 1 and 5000"));
            Click("CLICK_CLEAR");
            Assert.Equal(Chips.ToString(), Txt(M, "TxtTotalBalance"));

            // the screen shows more than the account holds: the server refuses the bet
            double chips = Chips;
            Commands.Type(G.Mgr + ".TxtTotalBalance", "100000");
            foreach (string c in new[] { "Red_c", "Black_c", "Even", "Odd" }) Press(c);
            for (int i = 0; i < 4; i++) Click("CLICK_DOUBLE");
            Assert.Equal("32000", Txt(M, "TxtPlayChips"));
            Click("BET_SEND");
            Soon(() => Message.Contains("Insufficient balance"));
            Assert.Equal(chips, Chips);

            // the printed ticket keeps each key apart from its points, the one-character 0 and the ten-character 0-00-1-2-3 too
            Click("CLICK_CLEAR");
            Chip("Chip_5");
            Press("0");
            Press("0-00-1-2-3");
            string print = NextPrint(() => Click("BET_SEND"));
            Assert.Matches(@"\s0 +5\s", print);
            Assert.Matches(@"\s0-00-1-2-3 +5\s", print);
            Soon(() => Chips == chips - 10);
            chips -= 10;

            // print off: the bet stays on the board; leaving and joining again in the round brings it back
            Chip("Chip_500");
            GS.Inst.Print_V = false;
            Press("17");
            Press("Red_c");
            Click("BET_SEND");
            Soon(() => Chips == chips - 1000);
            Click("CLOSE_GAME");
            Until(() => Scene == "Home");
            Enter();
            Assert.Equal("500", Cell("17"));
            Assert.Equal("500", Cell("Red_c"));
            Assert.Equal("1000", Txt(M, "TxtPlayChips"));
        }

        // One round: chips with the mouse, repeat/double/clear, bets with auto-claim on and off, cancel, the spin and the ball,
        // the result and the win popup, claims by typed id, from history and all, a losing ticket, details, history by dates, report
        [Theory]
        [InlineData("00")]
        [InlineData("0")]
        public void Round_from_bets_to_claims(string game)
        {
            Join(game);
            int k = G.Cover.Length;
            FreshRound();
            double start = Chips;
            AutoClaim(true);
            Chip("Chip_10");
            Assert.Equal(10, (int)Get(M, "Selected_Bet_Amount"));

            // left click adds a chip, right click takes the cell's chips off
            foreach (string c in G.Cover) Press(c);
            Press("17");
            Press("17");
            Assert.Equal("20", Cell("17"));
            Press("17", 1);
            Assert.Equal("", Cell("17"));
            Assert.Equal((10 * k).ToString(), Txt(M, "TxtPlayChips"));
            Assert.Equal((start - 10 * k).ToString(), Txt(M, "TxtTotalBalance"));
            string auto = Send(10 * k);
            Assert.Equal(10, auto.Length);
            Assert.Equal("Bet successfully placed", Txt(M, "TxtAdminText"));
            Assert.Equal("", Cell("0"));

            // repeat fills the last bet again, double doubles it, clear empties the board
            AutoClaim(false);
            Click("CLICK_REPET");
            Assert.Equal("10", Cell("0"));
            string typed = Send(10 * k);
            Click("CLICK_REPET");
            Click("CLICK_DOUBLE");
            Assert.Equal("20", Cell("_1to18"));
            string fromHistory = Send(20 * k);
            Click("CLICK_REPET");
            string forAll = Send(20 * k);
            Chip("Chip_5");
            Press("17");
            string one = Send(5);
            Press(G.Split);
            string two = Send(5);
            Press("19");
            string cancelled = Send(5);
            Press("20");
            Click("CLICK_CLEAR");
            Assert.Equal("", Cell("20"));
            Assert.Equal("0", Txt(M, "TxtPlayChips"));

            // cancel while the round is open: refunded, and the row says so
            double before = Chips;
            OpenInfo();
            RowClick(cancelled);
            Click(G.Info + ".CLICK_CENCEL_BET");
            Until(() => Status(cancelled) == "Canceled");
            Assert.Equal(before + 5, Chips);
            Click(G.Info + ".CLOSE_INFO_SCREEN");
            Until(() => ((Component)Info).transform.localScale.x == 0);

            // the spin: the ball runs round the wheel and stops on the pocket that the wheel's turn brings under the result
            var ball = (Component)Commands.Instance(G.Ball);
            Until(() => (bool)Get(ball, "Ball_Ratation"), 30);
            // the wheel turns as long as it did at 60 frames a second (about 8.9 s), here at 30
            float started = Time.time;
            var wheel = Commands.Instance(G.Mgr.Replace("Manager", "Spinner"));
            Until(() => !(bool)Get(wheel, "spinning"));
            Assert.InRange(Time.time - started, 8.5f, 9.5f);
            string win = (string)Get(M, "Win_wheel_Number");
            var path = (List<GameObject>)Get(ball, "Ball_Path_List");
            string stop = (string)Get(ball, "MyMoingLocation");
            var pocket = ((System.Collections.IList)Get(ball, "LinkNumber_List")).Cast<Component>().Single(l => (string)Get(l, "MyName") == win);
            Assert.Equal((string)pocket.GetType().GetMethod("Link_Json_Data").Invoke(pocket, null), stop);
            Until(() => path[(int)Get(ball, "entryIndex")].name == stop);
            int at = (int)Get(ball, "entryIndex");
            StandIn.RunFor(0.5f);
            Assert.Equal(at, (int)Get(ball, "entryIndex"));

            // the result: the win popup with the round's winnings, the strip's newest number in its colour
            Until(() => Won != "", 30);
            int x = Math.Max(1, int.Parse((string)Get(M, "X_Value")));
            Func<int, int> pays = s => s * (win == "0" || win == "00" ? 36 : 2) * x;
            bool split = G.Split.Split('-').Contains(win);
            int total = 2 * pays(10) + 2 * pays(20) + (win == "17" ? 5 * 36 * x : 0) + (split ? 5 * 18 * x : 0);
            Assert.Equal(total.ToString(), Won);
            Assert.Equal(Won, Txt(M, "TxtWinChips"));
            var slot = (Text)Get(Part(((List<GameObject>)Get(Commands.Instance(G.Strip), "CardWIn_History_List"))[9], G.Slot), "TxtMyNumber");
            Assert.Equal(win, slot.text);
            int n = win == "00" ? 0 : int.Parse(win);
            Assert.Equal(n == 0 ? Color.green : Red.Contains(n) ? Color.red : Color.white, slot.color);
            if (game == "00") Assert.Equal(win, Roullate00_Result_Spinner.Inst.TxtSpin_Result.text);
            // auto-claim paid its ticket at once
            Until(() => Chips == before + 5 + pays(10));

            // claim by the typed ticket id (Roulette 0 has no claim box: its scanner field takes the id), twice
            double paid = Chips;
            Action<string> claim = id =>
            {
                if (game == "00")
                {
                    Commands.Type(G.Mgr + ".InputTicket_Text", id);
                    Click("TICKET_CLAIM");
                }
                else Commands.Type("ScaneTicket.Input_Claim_Ticket", id);
            };
            claim(typed);
            if (game == "00") Until(() => Won == pays(10).ToString());
            Until(() => Chips == paid + pays(10));
            claim(typed);
            Until(() => Message.Contains("already claimed"));

            // history: auto-claimed and typed rows are claimed; a losing ticket can not be claimed
            OpenInfo();
            Assert.Equal("Claim", Status(auto));
            Assert.Equal("Claim", Status(typed));
            // the split went with its key and the round settled it
            Assert.Equal(new[] { G.Split }, ((JSONObject)Get(Row(two), "DATA")).GetField("card_details").keys);
            Assert.Equal(split ? "Not claim" : "Loss", Status(two));
            string lost = Status(one) == "Loss" ? one : two;
            Assert.Equal("Loss", Status(lost));
            claim(lost);
            Until(() => Message.Contains("did not win"));

            // details of a row, claim it from the history, then claim all
            RowClick(fromHistory);
            Assert.Equal(fromHistory, Txt(Info, "Txt_TicketID_Details"));
            Click(G.Info + ".OPEN_FULL_DETAILS");
            Until(() => GameObject.Find("FullDetailsBox").transform.localScale.x == 1);
            Click(G.Info + ".CLOSE_DETAILS_POP");
            Click(G.Info + ".CLICL_SINGLE_CLAIM");
            Until(() => Status(fromHistory) == "Claim");
            Assert.Equal(paid + pays(10) + pays(20), Chips);
            Assert.Equal("Not claim", Status(forAll));
            Click(G.Info + ".CLICK_ALL_CLAIM");
            Until(() => Status(forAll) == "Claim");

            // a bet of a closed round can not be cancelled
            RowClick(lost);
            Click(G.Info + ".CLICK_CENCEL_BET");
            Until(() => Message.Contains("can not be cancelled"));

            // history between today's dates, then between dates with no tickets; the report with and without dates
            Refresh("CLICL_VIEW");
            Assert.Equal(7, Live.Count());
            Commands.Type(G.Info + ".TxtFrom_CAL", "1/1/2020");
            Commands.Type(G.Info + ".Txt_To_CAL", "2/1/2020");
            Refresh("CLICL_VIEW", false);
            string played = (60 * k + 10).ToString();
            Click(G.Info + ".CLICK_GAME_REPORT");
            Until(() => ReportPlay == played);
            Click(G.Info + ".CLICL_VIEW");
            Until(() => ReportPlay == "0");
            Click(G.Info + ".CLICK_REFRESH");
            Until(() => ReportPlay == played);

            Click(G.Info + ".CLOSE_INFO_SCREEN");
            Click("CLOSE_GAME");
            Until(() => Scene == "Home");
        }
    }
}
