// Stand-in for the game's server: the round engine and the game requests (join, bet, claim, cancel, history, report).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
    internal class Ticket
    {
        // status as the client's history rows show it
        public const int Pending = 0, Cancelled = 1, Won = 2, Claimed = 3, Lost = 4;

        public string Id, TicketId, UserId, GameId, ResultCard = "";
        public Family F;
        public long RoundNo;
        public DateTime CreatedAt;   // UTC
        public DateTime DrawAt;      // local
        public List<KeyValuePair<string, long>> Bets;
        public long Total, Win;
        public int Status;
        public bool AutoClaim;
    }

    internal class Round
    {
        public const int Betting = 0, Spinning = 1, Declared = 2;
        public long No;
        public string GameId;
        public DateTime Start, DrawAt, EndAt, NextAt;
        public int Phase;
        public Outcome Result;
    }

    internal class Room
    {
        public Family F;
        public DateTime T0;
        public double Bet, Spin, Result;
        public Round Current;
        public readonly List<Outcome> History = new List<Outcome>();   // oldest first
        public readonly List<Connection> Members = new List<Connection>();

        public double Period => Bet + Spin + Result;
        public DateTime DrawAt(long n) => T0.AddSeconds(n * Period + Bet);
        public string GameId(long n) => F.Code + (1001 + n);

        public Round Make(long n)
        {
            DateTime start = T0.AddSeconds(n * Period);
            return new Round
            {
                No = n, GameId = GameId(n), Start = start, DrawAt = start.AddSeconds(Bet),
                EndAt = start.AddSeconds(Bet + Spin), NextAt = start.AddSeconds(Period)
            };
        }

        public JsonArray Strip()
        {
            IEnumerable<Outcome> last = History.Skip(Math.Max(0, History.Count - F.Strip));
            if (F.NewestFirst) last = last.Reverse();
            return new JsonArray(last.Select(o => (JsonNode)F.StripEntry(o)).ToArray());
        }
    }

    internal partial class Hub
    {
        private readonly Dictionary<Family, Room> rooms = new Dictionary<Family, Room>();
        private readonly List<Ticket> tickets = new List<Ticket>();
        private readonly HashSet<string> ticketIds = new HashSet<string>();
        private const int SlotsAhead = 20;

        private void AddRoutes(Family f)
        {
            void Add(string action, params string[] names)
            {
                foreach (string n in names) routes[n] = (f, action);
            }
            string p = f.Key, s = f.Sub;
            Add("join", p + "_GAME_INFO");
            Add("close", p + "_CLOSE_GAME");
            Add("bet", p + "_PLACE_BET");
            Add("claim", p + "_CLAIM", s + "_CLAIM");
            Add("allclaim", p + "_ALL_CLAIM", s + "_ALL_CLAIM");
            Add("cancel", p + "_CANCEL_BET", s + "_CANCEL_BET");
            Add("history", p + "_GAME_HISTORY", s + "_GAME_HISTORY");
            Add("report", p + "_REPORT", s + "_REPORT", p + "_GAME_REPORT", s + "_GAME_REPORT", p + "__REPORT");
            Add("auto", p + "_AUTO_ON_OFF", s + "_AUTO_ON_OFF");
            Add("specific", p + "_GAME_SPECIFIC_INFO", p + "_SPECIFIC_INFO");
            if (f.SpinToWin)
            {
                Add("slots", p + "_DRAW_TIME_SLOT");
                Add("results", p + "_GAME_RESULT_HISTORY");
                Add("ticketlists", p + "_GAME_TICKET_LISTS");
            }
        }

        private void Game(Connection c, string en, Family f, string action, JsonObject data, JsonObject req)
        {
            Room r = EnsureRoom(f);
            switch (action)
            {
                case "join": Join(c, en, r); break;
                case "close": Leave(c); Reply(c, en, new JsonObject()); break;
                case "bet": PlaceBet(c, en, r, data, req); break;
                case "claim": Claim(c, en, r, data); break;
                case "allclaim": AllClaim(c, en, r); break;
                case "cancel": Cancel(c, en, r, data); break;
                case "history": History(c, en, r, data); break;
                case "report": Report(c, en, r, data); break;
                case "auto": c.User.AutoClaim[f.Key] = Bool(data["auto_claim"]) ?? false; break;
                case "specific": Specific(c, en, r, data); break;
                case "slots": Slots(c, en, r); break;
                case "results": Results(c, en, r, data); break;
                case "ticketlists": TicketLists(c, en, r); break;
            }
        }

        // ---- the round loop (one per family, started on first use) ----

        private Room EnsureRoom(Family f)
        {
            if (rooms.TryGetValue(f, out Room r)) return r;
            r = new Room { F = f, T0 = DateTime.Now, Bet = Options.BetSeconds, Spin = Options.SpinSeconds, Result = Options.ResultSeconds };
            for (int k = Math.Max(10, f.Strip); k > 0; k--)
                r.History.Add(f.Draw(rnd, r.T0.AddSeconds(-k * r.Period + r.Bet)));
            r.Current = r.Make(0);
            rooms[f] = r;
            _ = Task.Run(() => Loop(r, stop.Token));
            return r;
        }

        private static async Task Until(DateTime at, CancellationToken ct)
        {
            TimeSpan wait = at - DateTime.Now;
            if (wait > TimeSpan.Zero) await Task.Delay(wait, ct);
        }

        private async Task Loop(Room r, CancellationToken ct)
        {
            Family f = r.F;
            try
            {
                while (true)
                {
                    Round cur;
                    lock (gate) cur = r.Current;
                    await Until(cur.DrawAt, ct);
                    lock (gate)
                    {
                        cur.Phase = Round.Spinning;
                        cur.Result = f.Draw(rnd, cur.DrawAt);
                        JsonObject spin = new JsonObject { ["timer"] = Secs(r.Spin), ["win_card"] = cur.Result.Card, ["reward"] = cur.Result.Reward };
                        if (f.AndarBahar) spin["deal_card"] = new JsonArray(cur.Result.Deal.Select(x => (JsonNode)x).ToArray());
                        Broadcast(r, Message(f.Key + "_START_SPIN", spin));
                    }
                    await Until(cur.EndAt, ct);
                    lock (gate)
                    {
                        cur.Phase = Round.Declared;
                        r.History.Add(cur.Result);
                        JsonObject winner = new JsonObject { ["next_deal_time"] = Clock(r.DrawAt(cur.No + 1)), ["last_win_cards"] = r.Strip() };
                        Broadcast(r, Message(f.Key + "_WINNER_DECLARE", winner));
                        Resolve(r, cur);
                        Broadcast(r, Message(f.Key + "_INIT_GAME", new JsonObject { ["time"] = Secs(r.Result), ["msg"] = "Next game starts" }));
                    }
                    await Until(cur.NextAt, ct);
                    lock (gate)
                    {
                        r.Current = r.Make(cur.No + 1);
                        Broadcast(r, Message(f.Key + "_GAME_TIMER_START", new JsonObject { ["timer"] = Secs(r.Bet) }));
                    }
                }
            }
            catch (OperationCanceledException) { }
        }

        private static int Secs(double s) => (int)Math.Ceiling(s - 1e-9);

        private static void Broadcast(Room r, JsonObject m)
        {
            foreach (Connection c in r.Members) c.Send(m);
        }

        // Settles the round's tickets: a win is paid at once when the ticket asked for auto-claim.
        private void Resolve(Room r, Round cur)
        {
            Outcome o = cur.Result;
            Dictionary<string, long> wins = new Dictionary<string, long>();
            HashSet<User> paid = new HashSet<User>();
            foreach (Ticket t in tickets.Where(x => x.F == r.F && x.RoundNo == cur.No && x.Status == Ticket.Pending))
            {
                t.Win = t.Bets.Sum(b => (long)Math.Floor(b.Value * r.F.Payout(b.Key, o.Token) * (o.Reward > 1 ? o.Reward : 1)));
                t.ResultCard = o.Card;
                t.Status = t.Win == 0 ? Ticket.Lost : t.AutoClaim ? Ticket.Claimed : Ticket.Won;
                User u = users.First(x => x.Id == t.UserId);
                if (t.Status == Ticket.Claimed) { u.Chips += t.Win; paid.Add(u); }
                wins[t.UserId] = (wins.TryGetValue(t.UserId, out long w) ? w : 0) + t.Win;
            }
            foreach (KeyValuePair<string, long> w in wins)
                foreach (Connection c in r.Members.Where(x => x.User != null && x.User.Id == w.Key))
                    c.Send(w.Value > 0 ? Message(r.F.Key + "_WIN", new JsonObject { ["win_amount"] = w.Value }) : Message(r.F.LoseEvent, new JsonObject()));
            foreach (User u in paid) PushWallet(u);
        }

        private void Leave(Connection c)
        {
            if (c.Room == null) return;
            c.Room.Members.Remove(c);
            c.Room = null;
        }

        // ---- join ----

        private void Join(Connection c, string en, Room r)
        {
            Leave(c);
            r.Members.Add(c);
            c.Room = r;
            Family f = r.F;
            Round cur = r.Current;
            User u = c.User;
            DateTime now = DateTime.Now;
            Outcome shown = cur.Phase == Round.Betting ? r.History[r.History.Count - 1] : cur.Result;
            List<Ticket> mine = tickets.Where(t => t.F == f && t.RoundNo == cur.No && t.UserId == u.Id && t.Status != Ticket.Cancelled).ToList();
            int timer = cur.Phase == Round.Betting ? Math.Max(0, Secs((cur.DrawAt - now).TotalSeconds))
                      : cur.Phase == Round.Spinning ? Math.Max(0, Secs((cur.EndAt - now).TotalSeconds)) : 0;
            JsonObject d = new JsonObject
            {
                ["game_state"] = cur.Phase == Round.Betting ? "game_timer_start" : "start_spin",
                ["game_id"] = cur.GameId,
                ["win_card"] = shown.Card,
                ["reward"] = shown.Reward,
                ["total_wallet"] = Num(u.Chips + u.GameWinning),
                ["win"] = cur.Phase == Round.Declared ? mine.Sum(t => t.Win) : 0,
                ["next_deal_time"] = Clock(cur.Phase == Round.Declared ? r.DrawAt(cur.No + 1) : cur.DrawAt),
                ["timer"] = timer,
                [f.BetTotalField] = mine.Sum(t => t.Total),
                ["bet_config"] = new JsonObject
                {
                    ["min"] = new JsonObject { ["in"] = f.MinIn, ["out"] = f.MinOut },
                    ["max"] = new JsonObject { ["in"] = f.MaxIn, ["out"] = f.MaxOut }
                },
                ["last_win_cards"] = r.Strip()
            };
            if (f.Triple) d["game_config"] = new JsonObject { ["REWARD_X"] = shown.Reward };
            if (f.AndarBahar && cur.Phase != Round.Betting)
                d["win_info"] = new JsonObject { ["under_cards"] = cur.Result.AndarLast, ["bahar_cards"] = cur.Result.BaharLast };
            Reply(c, en, d);
        }

        // ---- bets ----

        private void PlaceBet(Connection c, string en, Room r, JsonObject data, JsonObject req)
        {
            Family f = r.F;
            User u = c.User;
            if (!(data["card_details"] is JsonObject cd) || cd.Count == 0) { Fail(c, en, "Please place a bet first"); return; }
            List<KeyValuePair<string, long>> bets = new List<KeyValuePair<string, long>>();
            foreach (KeyValuePair<string, JsonNode> kv in cd)
            {
                double? a = Amount(kv.Value);
                if (a == null || a <= 0 || a != Math.Floor(a.Value)) { Fail(c, en, "Invalid bet amount on " + kv.Key); return; }
                bool inside = f.Cover(kv.Key) <= 1;
                long min = inside ? f.MinIn : f.MinOut, max = inside ? f.MaxIn : f.MaxOut;
                if (a < min || a > max) { Fail(c, en, "Bet on " + kv.Key + " must be between " + min + " and " + max); return; }
                bets.Add(new KeyValuePair<string, long>(kv.Key, (long)a.Value));
            }

            bool advance = f.SpinToWin && (Bool(data["advance_bet"]) ?? false);
            List<long> rounds = new List<long>();
            if (advance)
            {
                JsonArray times = data["advance_bet_times"] as JsonArray ?? new JsonArray();
                foreach (JsonNode t in times)
                {
                    long n = OpenSlots(r).FirstOrDefault(x => Clock(r.DrawAt(x)) == Str(t), -1);
                    if (n < 0) { Fail(c, en, "Draw " + Str(t) + " is not open for bets"); return; }
                    rounds.Add(n);
                }
                if (rounds.Count == 0) { Fail(c, en, "Please select a draw time"); return; }
            }
            else
            {
                if (r.Current.Phase != Round.Betting) { Fail(c, en, "Betting is closed for this game"); return; }
                rounds.Add(r.Current.No);
            }

            long total = bets.Sum(b => b.Value);
            if (total * rounds.Count > u.Chips) { Fail(c, en, "Insufficient balance"); return; }
            bool ac = Bool(req["AC"]) ?? (u.AutoClaim.TryGetValue(f.Key, out bool d) && d);
            u.Chips -= total * rounds.Count;
            List<Ticket> made = rounds.Select(n => NewTicket(r, u, n, bets, total, ac)).ToList();
            PushWallet(u);

            Ticket first = made[0];
            JsonObject reply;
            if (advance)
            {
                reply = new JsonObject
                {
                    ["is_advance"] = true, ["card_details"] = Bets(first), ["time_stamps"] = Day(DateTime.Now) + " " + Clock(DateTime.Now),
                    ["game_id"] = first.GameId, ["total_bet_amount"] = total,
                    ["bet_details"] = new JsonArray(made.Select(t => (JsonNode)new JsonObject { ["deal_time"] = Clock(t.DrawAt), ["ticket_id"] = t.TicketId }).ToArray())
                };
            }
            else
            {
                reply = PrintData(first);
                if (f.SpinToWin) reply["is_advance"] = false;
            }
            Reply(c, en, reply, "Bet placed successfully");
        }

        private Ticket NewTicket(Room r, User u, long round, List<KeyValuePair<string, long>> bets, long total, bool ac)
        {
            const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string id;
            do id = new string(Enumerable.Range(0, 10).Select(_ => chars[rnd.Next(chars.Length)]).ToArray());
            while (!ticketIds.Add(id));
            Ticket t = new Ticket
            {
                Id = Guid.NewGuid().ToString("N").Substring(0, 24), TicketId = id, UserId = u.Id, F = r.F, RoundNo = round,
                GameId = r.GameId(round), CreatedAt = DateTime.UtcNow, DrawAt = r.DrawAt(round), Bets = bets, Total = total,
                Status = Ticket.Pending, AutoClaim = ac
            };
            tickets.Add(t);
            return t;
        }

        private static JsonObject Bets(Ticket t)
        {
            JsonObject o = new JsonObject();
            foreach (KeyValuePair<string, long> b in t.Bets) o[b.Key] = b.Value;
            return o;
        }

        private static JsonObject PrintData(Ticket t) => new JsonObject
        {
            ["createdAt"] = Iso(t.CreatedAt), ["game_id"] = t.GameId, ["ticket_id"] = t.TicketId,
            ["total_bet_amount"] = t.Total, ["card_details"] = Bets(t)
        };

        // Rounds whose bets are still open: the current one while betting, then the next ones.
        private static IEnumerable<long> OpenSlots(Room r)
        {
            long first = r.Current.Phase == Round.Betting ? r.Current.No : r.Current.No + 1;
            for (long n = first; n <= r.Current.No + SlotsAhead; n++) yield return n;
        }

        private static bool Open(Room r, Ticket t) =>
            t.Status == Ticket.Pending && (t.RoundNo > r.Current.No || (t.RoundNo == r.Current.No && r.Current.Phase == Round.Betting));

        // ---- claims and cancels ----

        private static string TicketKey(JsonObject data)
        {
            foreach (string k in new[] { "ticketID", "ticketId", "ticket_id", "g_id" })
                if (Str(data[k]).Trim() != "") return Str(data[k]).Trim();
            return "";
        }

        private Ticket Find(Room r, User u, string id) =>
            id == "" ? null : tickets.FirstOrDefault(t => t.F == r.F && t.UserId == u.Id && (t.TicketId == id || t.Id == id));

        private void Claim(Connection c, string en, Room r, JsonObject data)
        {
            Family f = r.F;
            Ticket t = Find(r, c.User, TicketKey(data));
            string error = t == null ? "Invalid ticket id"
                : t.Status == Ticket.Claimed ? "Ticket already claimed"
                : t.Status == Ticket.Cancelled ? "Ticket is cancelled"
                : t.Status == Ticket.Pending ? "Result of this ticket is not declared yet"
                : t.Status == Ticket.Lost ? "This ticket did not win" : null;
            // 10 KA DUM answers a cancelled, pending or lost ticket with its status instead of an error.
            bool statusReply = f.SpinToWin && t != null && t.Status != Ticket.Claimed;
            if (error != null && !statusReply)
            {
                JsonObject m = Message(en, new JsonObject(), true, error);
                if (f.ClaimErrCode) m["errcode"] = 1033;
                c.Send(m);
                return;
            }
            if (t.Status == Ticket.Won)
            {
                t.Status = Ticket.Claimed;
                c.User.Chips += t.Win;
                PushWallet(c.User);
            }
            JsonObject d = new JsonObject
            {
                ["ticket_id"] = t.TicketId, ["status"] = t.Status, ["total_win_amount"] = t.Win, ["win_amount"] = t.Win,
                ["total_bet_amount"] = t.Total, ["draw_time"] = Clock(t.DrawAt), ["result_card"] = t.ResultCard, ["last_win_cards"] = r.Strip()
            };
            Reply(c, en, d, error ?? "Ticket claimed");
        }

        private void AllClaim(Connection c, string en, Room r)
        {
            List<Ticket> won = tickets.Where(t => t.F == r.F && t.UserId == c.User.Id && t.Status == Ticket.Won).ToList();
            if (won.Count == 0) { Fail(c, en, "No winning ticket to claim"); return; }
            long sum = won.Sum(t => t.Win);
            foreach (Ticket t in won) t.Status = Ticket.Claimed;
            c.User.Chips += sum;
            PushWallet(c.User);
            Reply(c, en, new JsonObject { ["total_win_amount"] = sum }, "All tickets claimed");
        }

        // g_id is a ticket's _id or ticket_id, or a game id (that user's bets of that round). The game screens
        // learn the game id only when they join, so an earlier game id of this room means the round now open.
        private void Cancel(Connection c, string en, Room r, JsonObject data)
        {
            string g = TicketKey(data);
            Ticket one = Find(r, c.User, g);
            List<Ticket> list = one != null ? new List<Ticket> { one }
                : tickets.Where(t => t.F == r.F && t.UserId == c.User.Id && t.GameId == g && t.Status == Ticket.Pending).ToList();
            if (one == null && list.Count == 0 && Enumerable.Range(0, (int)r.Current.No).Any(n => r.GameId(n) == g))
                list = tickets.Where(t => t.F == r.F && t.UserId == c.User.Id && t.RoundNo == r.Current.No && t.Status == Ticket.Pending).ToList();
            if (g == "" || list.Count == 0) { Fail(c, en, "No bet found to cancel"); return; }
            if (list.Any(t => !Open(r, t))) { Fail(c, en, "This bet can not be cancelled now"); return; }
            foreach (Ticket t in list)
            {
                t.Status = Ticket.Cancelled;
                c.User.Chips += t.Total;
            }
            PushWallet(c.User);
            Reply(c, en, new JsonObject(), "Bet cancelled successfully");
        }

        // ---- history and report ----

        private static bool InDays(Ticket t, DateTime from, DateTime to)
        {
            DateTime day = t.CreatedAt.ToLocalTime().Date;
            return day >= from && day <= to;
        }

        private List<Ticket> Filtered(Room r, User u, JsonObject data)
        {
            IEnumerable<Ticket> q = tickets.Where(t => t.F == r.F && t.UserId == u.Id);
            if (Bool(data["is_filter"]) ?? false)
            {
                DateTime from = ParseDay(Str(data["start_date"] ?? data["from_date"])) ?? DateTime.MinValue;
                DateTime to = ParseDay(Str(data["end_date"] ?? data["to_date"])) ?? DateTime.MaxValue.Date;
                q = q.Where(t => InDays(t, from, to));
            }
            return q.OrderByDescending(t => t.CreatedAt).ToList();
        }

        private void History(Connection c, string en, Room r, JsonObject data)
        {
            JsonArray rows = new JsonArray();
            foreach (Ticket t in Filtered(r, c.User, data))
            {
                DateTime made = t.CreatedAt.ToLocalTime();
                JsonObject row = new JsonObject
                {
                    ["_id"] = t.Id, ["ticket_id"] = t.TicketId, ["game_id"] = t.GameId, ["total_bet_amount"] = t.Total,
                    ["total_win_amount"] = t.Win, ["status"] = t.Status, ["draw_time"] = Clock(t.DrawAt), ["createdAt"] = Iso(t.CreatedAt),
                    ["result_card"] = t.ResultCard, ["card_details"] = Bets(t), ["time_stamp"] = Day(made) + " " + Clock(made)
                };
                if (r.F.SpinToWin)
                {
                    row["deal_date"] = Day(t.DrawAt);
                    row["deal_time"] = Clock(t.DrawAt);
                }
                rows.Add(row);
            }
            Reply(c, en, new JsonObject { ["game_lists"] = rows });
        }

        private void Report(Connection c, string en, Room r, JsonObject data)
        {
            List<Ticket> list = Filtered(r, c.User, data).Where(t => t.Status != Ticket.Cancelled).ToList();
            long play = list.Sum(t => t.Total), win = list.Sum(t => t.Win);
            long claim = list.Where(t => t.Status == Ticket.Claimed).Sum(t => t.Win);
            JsonObject row = new JsonObject
            {
                ["user_name"] = c.User.Name, ["play_amount"] = play, ["win_amount"] = win, ["claim_amount"] = claim,
                ["unclaim_amount"] = win - claim, ["commission_amount"] = 0, ["ntp_amount"] = play - win, ["end_amount"] = play - win
            };
            Reply(c, en, new JsonObject { ["game_lists"] = new JsonArray(row) });
        }

        private void Specific(Connection c, string en, Room r, JsonObject data)
        {
            Ticket t = Find(r, c.User, TicketKey(data));
            if (t == null) { Fail(c, en, "Ticket not found"); return; }
            Reply(c, en, PrintData(t));
        }

        // ---- 10 KA DUM extras: advance draw slots, results by date, recent tickets ----

        private void Slots(Connection c, string en, Room r)
        {
            JsonArray slots = new JsonArray();
            HashSet<long> open = new HashSet<long>(OpenSlots(r));
            for (long n = Math.Max(0, r.Current.No - 3); n <= r.Current.No + SlotsAhead; n++)
                slots.Add(new JsonObject { ["time"] = Clock(r.DrawAt(n)), ["status"] = open.Contains(n) ? "pending" : "completed" });
            Reply(c, en, new JsonObject { ["time_slot"] = slots });
        }

        private void Results(Connection c, string en, Room r, JsonObject data)
        {
            DateTime day = ParseDay(Str(data["date"])) ?? DateTime.Today;
            JsonArray rows = new JsonArray();
            foreach (Outcome o in Enumerable.Reverse(r.History).Where(o => o.At.Date == day))
                rows.Add(new JsonObject { ["time"] = Clock(o.At), ["win_card"] = o.Card });
            Reply(c, en, new JsonObject { ["game_lists"] = rows });
        }

        private void TicketLists(Connection c, string en, Room r)
        {
            JsonArray rows = new JsonArray();
            foreach (Ticket t in tickets.Where(t => t.F == r.F && t.UserId == c.User.Id && t.Status != Ticket.Cancelled).OrderByDescending(t => t.CreatedAt).Take(20))
                rows.Add(new JsonObject
                {
                    ["_id"] = t.Id, ["ticket_id"] = t.TicketId, ["deal_date"] = Day(t.DrawAt), ["deal_time"] = Clock(t.DrawAt),
                    ["total_bet_amount"] = t.Total, ["card_details"] = Bets(t)
                });
            Reply(c, en, new JsonObject { ["game_lists"] = rows });
        }
    }
}
