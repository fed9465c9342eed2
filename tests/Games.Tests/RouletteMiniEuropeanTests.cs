using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Games.Tests
{
    // Roulette Mini (scene 9) and European Roulette (scene 12) from join to leave, as a person plays them against the stand-in server
    [Collection("server")]
    public class RouletteMiniEuropeanTests : PlayerTest
    {
        // One game's classes and names (both games have the same jobs under other class names)
        public class Game
        {
            public string Name, Home, Mgr, Info, Events, Ball, Spinner, Box, Strip, Slot, Timer, Cong, Row, Report, Prefix, Chip;
            public int Cells, Value;
        }

        static readonly Dictionary<string, Game> Games = new Dictionary<string, Game>
        {
            ["mini"] = new Game
            {
                Name = "Roulate_Mini", Home = "BTN_Roullate_mini", Mgr = "Roullate_Mini_Manager", Info = "Roullate_Mini_GameInfo_Manager",
                Events = "Roullate_Mini_EventSystem", Ball = "Roullate_Mini_Ball", Spinner = "Roullate_Mini_Spinner", Box = "Roullate_Mini_BetHightlight",
                Strip = "Roullate_Mini_10CardHiistory", Slot = "Roullate_Mini_HistList", Timer = "Roullate_Mini_TimerHendler",
                Cong = "Roullate_Mini_Congratulations", Row = "Roullate_Mini_PFB_History", Report = "Roullate_Mini_PFB_Report",
                Prefix = "ROULETTE_ZERO_3D", Chip = "Chip10", Value = 10, Cells = 10
            },
            ["eu"] = new Game
            {
                Name = "European_Roullate", Home = "BTN_EU_Roullate", Mgr = "EU_Manager", Info = "EU_GameInfo",
                Events = "EU_EventSysytem", Ball = "EU_Ball", Spinner = "EU_Spinner", Box = "EU_Bet_Hightlight",
                Strip = "EU_10Card_History", Slot = "EU_HistList", Timer = "EU_TimerHendler",
                Cong = "EU_Congratulation", Row = "EU_PFB_History", Report = "EU_PFB_Report",
                Prefix = "ROULETTE_EUROPEAN", Chip = "Chip20", Value = 20, Cells = 5
            },
        };

        // The wheel's pockets in order, as the ball path runs round it
        static readonly int[] Wheel = { 0, 32, 15, 19, 4, 21, 2, 25, 17, 34, 6, 27, 13, 36, 11, 30, 8, 23, 10, 5, 24, 16, 33, 1, 20, 14, 31, 9, 22, 18, 29, 7, 28, 12, 35, 3, 26 };
        static readonly HashSet<int> Red = new HashSet<int> { 1, 3, 5, 7, 9, 12, 14, 16, 18, 19, 21, 23, 25, 27, 30, 32, 34, 36 };
        static readonly string[] All = { "Red_c", "Black_c", "0" };

        public RouletteMiniEuropeanTests(ServerFixture server) : base(server) { }

        Game G;
        object M { get { return Commands.Instance(G.Mgr); } }
        object Info { get { return Commands.Instance(G.Info); } }
        static double Chips { get { return GS.Inst._userData.TotalChips; } }
        static Component Part(GameObject g, string type) { return g.GetComponent(Scenes.GameType(type)); }
        Text Cell(string cell) { return (Text)Get(Part(GameObject.Find(cell), G.Box), "Txt_MyBet"); }
        string Slot(GameObject g) { return ((Text)Get(Part(g, G.Slot), "TxtMyNumber")).text; }
        void Click(string method, string args = "") { Commands.Click(method.Contains('.') ? method : G.Mgr + "." + method, args); }

        // What a key pays on number n (36 shared by the numbers it covers; red/black pay 2)
        static int Pays(string key, int n)
        {
            if (key == "Red_c") return Red.Contains(n) ? 2 : 0;
            if (key == "Black_c") return n > 0 && !Red.Contains(n) ? 2 : 0;
            string[] nums = key.Split('-');
            return nums.Contains(n.ToString()) ? 36 / nums.Length : 0;
        }

        // Log in, open the game from Home (its board and wheel are in the scene)
        void Join(string game)
        {
            G = Games[game];
            Boot();
            Login("roulette_mini_eu");
            Click("HomeHendler." + G.Home);
            Until(() => Scene == G.Name && (string)Get(M, "GameID") != "");
        }

        // Betting has just opened (the board locks in the last 10 s)
        void FreshRound() { Until(() => (bool)Get(M, "CLICK_ACTION") && (int)Get(M, "GameMainTimer") >= 13, 30); }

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

        new void Chip(string name) { Click(G.Events + ".SelectedBET_Roullate0", name); }

        void AutoClaim(bool on)
        {
            Commands.Type(G.Mgr + ".Toggle_AC", on.ToString());
            Click("AC", on.ToString());
        }

        // BET: the wallet goes down by the stake
        void Send(int stake)
        {
            double before = Chips;
            Click("BET_SEND");
            Soon(() => Chips == before - stake);
        }

        // The history or report rows on the panel
        IEnumerable<GameObject> Live { get { return ((List<GameObject>)Get(Info, "JunkList")).Where(g => g != null); } }
        IEnumerable<Component> Rows { get { return Live.Select(g => Part(g, G.Row)); } }
        Component Row(string ticket) { return Rows.FirstOrDefault(r => Txt(r, "TxtTick_ID") == ticket); }

        // History rows newest first, after the panel opened (its replies are shown only while it is open)
        List<string> History()
        {
            var info = (Component)Info;
            if (info.transform.localScale.x < 1)
            {
                Click(G.Info + ".OPEN_INFO_SCREEN");
                Soon(() => info.transform.localScale.x == 1);
            }
            Refresh("CLICK_GAME_HISTORY");
            return Rows.Select(r => Txt(r, "TxtTick_ID")).ToList();
        }

        // Acts, then waits until the rows shown before are replaced by the reply's
        void Refresh(string method, string args = "")
        {
            var before = ((List<GameObject>)Get(Info, "JunkList")).ToList();
            Click(G.Info + "." + method, args);
            Soon(() => before.All(g => g == null) && Live.Any());
        }

        string Status(string ticket) { var r = Row(ticket); return r == null ? null : Txt(r, "Txt_Status"); }

        [Theory]
        [InlineData("mini")]
        [InlineData("eu")]
        public void Join_shows_timer_last_results_and_wallet_then_leave_goes_home(string game)
        {
            Join(game);
            Assert.StartsWith(game == "mini" ? "GAME ID : RL3D" : "RLEU", Txt(M, "TxtGameID"));
            Assert.Equal(Chips.ToString(), Txt(M, "TxtTotalBalance"));
            Assert.Matches(@"^\d\d:\d\d:\d\d [AP]M$", Txt(M, "Txt_DROW_TIME"));
            // The countdown runs while bets are open (a join during the spin waits for the next round)
            Until(() => Txt(Commands.Instance(G.Timer), "TXT_Timer_Counter") != "", 20);
            Assert.InRange(int.Parse(Txt(Commands.Instance(G.Timer), "TXT_Timer_Counter")), 0, 14);
            var slots = (List<GameObject>)Get(Commands.Instance(G.Strip), "CardWIn_History_List");
            Assert.Equal(G.Cells, slots.Count);
            Assert.All(slots, s => Assert.InRange(int.Parse(Slot(s)), 0, 36));
            if (game == "mini") Assert.Equal("IN :5000", Txt(M, "TxtMax_IN"));

            Click("CLOSE_GAME");
            Until(() => Scene == "Home");
        }

        [Theory]
        [InlineData("mini", "ROULETTE_ZERO_3D_AUTO_ON_OFF")]
        [InlineData("eu", "ROULETTE_EUROPEAN_AUTO_ON_OFF")]
        public void Auto_claim_toggle_tells_its_own_game(string game, string en)
        {
            Join(game);
            var log = new StringWriter();
            TextWriter was = Console.Out;
            Console.SetOut(log);
            try { AutoClaim(false); }
            finally { Console.SetOut(was); }
            Assert.Contains("{\"en\":\"" + en + "\",\"data\":{\"auto_claim\":false}}", log.ToString());
        }

        // One round: chips, mouse, repeat/double/clear, bets, a bet over the balance, cancel, the spin and the ball,
        // the win popup, auto-claim, claims by typed id, from history and all, a losing ticket, details, history by dates, report
        [Theory]
        [InlineData("mini")]
        [InlineData("eu")]
        public void Round_from_bets_to_claims(string game)
        {
            bool eu = game == "eu";
            Join(game);
            FreshRound();
            int v = G.Value;
            double start = Chips;
            AutoClaim(false);
            Chip(G.Chip);
            Assert.Equal(v, (int)Get(M, "Selected_Bet_Amount"));

            // Chips with the mouse: left adds, right takes the cell's chips off
            foreach (string c in All) Press(c);
            Press("7");
            Press("7");
            Assert.Equal((2 * v).ToString(), Cell("7").text);
            Press("7", 1);
            Assert.Equal("", Cell("7").text);
            Assert.Equal((3 * v).ToString(), Txt(M, "TxtPlayChips"));
            Assert.Equal((start - 3 * v).ToString(), Txt(M, "TxtTotalBalance"));
            var stakes = new List<KeyValuePair<string[], int>>();
            Send(3 * v);
            stakes.Add(new KeyValuePair<string[], int>(All, v));
            Assert.Equal("Bet successfully placed", Txt(M, "TxtAdminText"));
            Assert.Equal("", Cell("Red_c").text);

            // Repeat fills the last bet again, double doubles it, clear empties the board
            Click("CLICK_REPET");
            Assert.Equal(v.ToString(), Cell("Black_c").text);
            Click("CLICK_DOUBLE");
            Assert.Equal((2 * v).ToString(), Cell("Black_c").text);
            Click("CLICK_CLEAR");
            Assert.Equal("", Cell("Black_c").text);
            Assert.Equal("0", Txt(M, "TxtPlayChips"));
            Click("CLICK_REPET");
            Click("CLICK_DOUBLE");
            Send(6 * v);
            stakes.Add(new KeyValuePair<string[], int>(All, 2 * v));
            foreach (bool ac in new[] { true, false })
            {
                AutoClaim(ac);
                Click("CLICK_REPET");
                Send(6 * v);
                stakes.Add(new KeyValuePair<string[], int>(All, 2 * v));
            }
            AutoClaim(false);
            foreach (string c in new[] { "Red_c", "Black_c" })
            {
                Click("CLICK_CLEAR");
                Press(c);
                Send(v);
                stakes.Add(new KeyValuePair<string[], int>(new[] { c }, v));
            }
            if (eu)
            {
                // Split and corner bets: a group cell (the tiers) puts a chip on each of its splits, right click takes one chip back
                string[] splits = { "5-8", "10-11", "13-16", "23-24", "27-30", "33-36" };
                Click("CLICK_CLEAR");
                Press("Tiers_du_Cylindre");
                Press("Tiers_du_Cylindre");
                Press("Tiers_du_Cylindre", 1);
                Press("1-2-4-5");
                Assert.All(splits, c => Assert.Equal(v.ToString(), Cell(c).text));
                Assert.Equal(v.ToString(), Cell("1-2-4-5").text);
                Send(7 * v);
                stakes.Add(new KeyValuePair<string[], int>(splits.Append("1-2-4-5").ToArray(), v));
            }

            // A bet over the balance is refused (the most on every number: more than wins can bring)
            var over = new JSONObject();
            over.AddField("en", G.Prefix + "_PLACE_BET");
            var cards = new JSONObject();
            for (int n = 0; n <= 36; n++) cards.AddField(n.ToString(), 5000);
            var data = new JSONObject();
            data.AddField("card_details", cards);
            over.AddField("data", data);
            over.AddField("AC", false);
            SocketHandler.Inst.SendData(over);
            Soon(() => Message.Contains("Insufficient balance"));

            // Cancel: the newest ticket from the history panel, refunded
            var last = stakes.Last();
            Click("CLICK_REPET");
            Send(last.Key.Length * last.Value);
            List<string> tickets = History();
            Assert.Equal(stakes.Count + 1, tickets.Count);
            double before = Chips;
            Refresh("CLICK_CENCEL_BET");
            Assert.Equal("Canceled", Status(tickets[0]));
            Assert.Equal(before + last.Key.Length * last.Value, Chips);
            tickets.RemoveAt(0);
            tickets.Reverse();
            Click(G.Info + ".CLOSE_INFO_SCREEN");
            Until(() => ((Component)Info).transform.localScale.x == 0);

            // The spin: the result's win pops up, the strip shows the result, and the ball stops on the pocket
            // that the wheel's turn brings under the result
            Until(() => (double)Get(M, "TotalWin_Chips") > 0, 30);
            int win = int.Parse((string)Get(M, "Win_wheel_Number"));
            int x = Math.Max(1, int.Parse((string)Get(M, "X_Value")));
            int[] wins = stakes.Select(s => s.Key.Sum(k => Pays(k, win) * s.Value) * x).ToArray();
            Assert.Equal(wins.Sum(), (double)Get(M, "TotalWin_Chips"));
            var cong = (Component)Commands.Instance(G.Cong);
            Until(() => cong.transform.localScale.x == 1);
            Assert.Equal(wins.Sum().ToString(), Txt(cong, "TXT_WON_AMOUNT"));
            var slots = (List<GameObject>)Get(Commands.Instance(G.Strip), "CardWIn_History_List");
            Assert.Equal(win.ToString(), Slot(slots[G.Cells - 1]));
            var ball = Commands.Instance(G.Ball);
            var path = (List<GameObject>)Get(ball, "Ball_Path_List");
            int turn = (int)Get(Commands.Instance(G.Spinner), "itemNumber");
            string pocket = Wheel[(Array.IndexOf(Wheel, win) - turn + 74) % 37].ToString();
            Until(() => path[(int)Get(ball, "entryIndex")].name == pocket);
            Assert.Equal(pocket, (string)Get(ball, "MyMoingLocation"));

            // Auto-claim paid its ticket at once; the others wait for a claim
            History();
            Assert.Equal("Claim", Status(tickets[2]));
            Assert.Equal("Not claim", Status(tickets[0]));
            int lost = Red.Contains(win) ? 5 : 4;
            Assert.Equal("Loss", Status(tickets[lost]));

            // Claim by the typed ticket id; again, or a losing ticket: refused
            before = Chips;
            Commands.Type("ScaneTicket.Input_Claim_Ticket", tickets[0]);
            Soon(() => Chips == before + wins[0]);
            Until(() => Status(tickets[0]) == "Claim");
            foreach (var t in new[] { tickets[0], tickets[lost] })
            {
                Commands.Type("ScaneTicket.Input_Claim_Ticket", t);
                Soon(() => Message.Contains(t == tickets[0] ? "already claimed" : "did not win"));
                Click("CommenMSG.BTN_OK");
            }

            // From history: the selected row's ticket, with its details; then all the rest
            var row = Row(tickets[1]);
            row.GetType().GetMethod("ON_ROW_Click").Invoke(row, null);
            Click(G.Info + ".OPEN_FULL_DETAILS");
            Assert.Equal(tickets[1], Txt(Info, "Txt_TicketID_Details"));
            Assert.Equal("₹" + wins[1], Txt(Info, "Txt_Won_Details"));
            Until(() => GameObject.Find("FullDetailsBox").transform.localScale.x == 1);
            Click(G.Info + ".CLOSE_DETAILS_POP");
            before = Chips;
            Refresh("CLICL_SINGLE_CLAIM");
            Assert.Equal("Claim", Status(tickets[1]));
            Assert.Equal(before + wins[1], Chips);
            before = Chips;
            Refresh("CLICK_ALL_CLAIM");
            int rest = wins.Where((w, i) => i > 2).Sum();
            Assert.Equal(before + rest, Chips);
            Assert.DoesNotContain(Rows, r => Txt(r, "Txt_Status") == "Not claim");

            // History by dates: a day without tickets shows none, a range up to today shows them all
            int other = DateTime.Today.Day == 1 ? 2 : 1;
            Click(G.Info + ".CLICK_FROM_CALANDR");
            Click("CalendarController.OnDateItemClick", other.ToString());
            Click(G.Info + ".CLICK_TO_CALANDER");
            Click("CalendarController.OnDateItemClick", other.ToString());
            var shown = ((List<GameObject>)Get(Info, "JunkList")).ToList();
            Click(G.Info + ".CLICL_VIEW");
            Until(() => shown.All(g => g == null));
            Assert.Empty(Rows);
            Click(G.Info + ".CLICK_TO_CALANDER");
            Click("CalendarController.OnDateItemClick", DateTime.Today.Day.ToString());
            Refresh("CLICL_VIEW");
            Assert.Equal(tickets.Count + 1, Live.Count());

            // Report: plays (cancelled left out), wins and claims
            Refresh("CLICK_GAME_REPORT");
            var report = Part(Live.Single(), G.Report);
            Assert.Equal(stakes.Sum(s => s.Key.Length * s.Value).ToString(), Txt(report, "TxtPlay"));
            Assert.Equal(wins.Sum().ToString(), Txt(report, "TxtWin"));
            Assert.Equal(wins.Sum().ToString(), Txt(report, "TxtClaim"));
        }
    }
}
