// Stand-in for the game's server: the 17 game families (event names, results, strip format, bet keys and payouts).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace GameServer
{
    // The result of one round.
    internal class Outcome
    {
        public string Card;        // win_card as the client reads it
        public string Token;       // what bets are matched against (Card, or the side in Andar Bahar)
        public int Reward;         // X multiplier, 0 = none
        public DateTime At;        // draw time (local)
        public List<string> Deal;  // Andar Bahar: cards dealt, Andar first
        public string AndarLast = "", BaharLast = "";
    }

    internal class Family
    {
        public string Key;                  // prefix of the join/round/bet/close events
        public string Sub;                  // prefix of claim/history/report/cancel/auto requests
        public string Code;                 // game id prefix
        public string Lose = "_LOSE";
        public int Strip = 10;              // last_win_cards entries
        public bool NewestFirst;            // strip order (Triple fills its boxes from the end)
        public bool StripTime;              // "card|X|hh:mm tt" instead of "card|X"
        public string BetTotalField = "user_total_bet_amount";
        public bool ClaimErrCode;           // claim errors carry errcode 1033
        public bool SpinToWin;              // status claim reply, advance draws, deal_date/deal_time rows
        public bool Triple, AndarBahar;
        public double Base;                 // payout of a key covering one outcome
        public string[] Outcomes;
        public Func<string, string, bool> Hit;   // (bet key, outcome token) -> covered
        public long MinIn = 1, MinOut = 1, MaxIn = 5000, MaxOut = 10000;
        public int[] Rewards = { 2, 3, 4, 5 };    // X multipliers a round may draw

        private readonly Dictionary<string, int> coverCache = new Dictionary<string, int>();

        public string LoseEvent => Key + Lose;

        // How many outcomes a key covers (0 = a key this family does not know).
        public int Cover(string key)
        {
            if (!coverCache.TryGetValue(key, out int n))
                coverCache[key] = n = PayTokens.Count(o => Hit(key, o));
            return n;
        }

        private IEnumerable<string> PayTokens => AndarBahar ? new[] { "Andar", "Bahar" } : Outcomes;

        // Multiplier a key pays when the round's token is `token`.
        public double Payout(string key, string token)
        {
            int n = Cover(key);
            return n > 0 && Hit(key, token) ? Base / n : 0;
        }

        public Outcome Draw(Random rnd, DateTime at)
        {
            Outcome o = new Outcome { At = at, Reward = rnd.NextDouble() < 0.15 ? Rewards[rnd.Next(Rewards.Length)] : 0 };
            if (!AndarBahar)
            {
                o.Card = o.Token = Outcomes[rnd.Next(Outcomes.Length)];
                return o;
            }
            // Andar Bahar: a joker, then cards dealt Andar, Bahar, ... until one has the joker's rank.
            o.Card = Outcomes[rnd.Next(Outcomes.Length)];
            string rank = o.Card.Split('-')[1];
            o.Deal = new List<string>();
            while (true)
            {
                string c = Outcomes[rnd.Next(Outcomes.Length)];
                if (c == o.Card) continue;
                if (o.Deal.Count == 40) c = Outcomes.First(x => x != o.Card && x.Split('-')[1] == rank);
                o.Deal.Add(c);
                if (o.Deal.Count % 2 == 1) o.AndarLast = c; else o.BaharLast = c;
                if (c.Split('-')[1] == rank) break;
            }
            o.Token = o.Deal.Count % 2 == 1 ? "Andar" : "Bahar";
            return o;
        }

        public string StripEntry(Outcome o) =>
            o.Card + "|" + o.Reward + (StripTime ? "|" + o.At.ToString("hh:mm tt", CultureInfo.InvariantCulture) : "");

        // ---- the table ----

        public static readonly List<Family> All = Build();

        private static List<Family> Build()
        {
            string[] cards16 = Cards(11, 14), cards12 = Cards(11, 13), nums09 = Nums(0, 9);
            string[] wheel = Nums(0, 36), wheel00 = new[] { "00" }.Concat(wheel).ToArray();
            string[] sorat = { "Amrela", "Sun", "Cow", "Kite", "Rose", "Egle", "Ball", "Lamp", "WatterDoll", "Gariyo", "Butterfly", "Rebit" };
            string[] triple = Enumerable.Range(0, 1000).Select(i => i.ToString("D3")).Select(s => s[0] + "-" + s[1] + "-" + s[2]).ToArray();
            string[] deck = new[] { "c", "f", "k", "l" }.SelectMany(t => Enumerable.Range(1, 13).Select(n => t + "-" + n)).ToArray();

            Func<string, string, bool> exact = (k, o) => k == o;
            Func<string, string, bool> named = (k, o) => string.Equals(k.Trim(), o, StringComparison.OrdinalIgnoreCase);
            Func<string, string, bool> number = (k, o) => NumberKey(k, o, false);
            Func<string, string, bool> roulette = (k, o) => NumberKey(k, o, true);
            Func<string, string, bool> tripleHit = (k, o) => Regex.IsMatch(k, @"^\d(-\d){0,2}$") && (o == k || o.EndsWith("-" + k));
            Func<string, string, bool> side = (k, o) => SideOf(k) == o;

            return new List<Family>
            {
                new Family { Key = "LUCKY_CARD", Sub = "LUCKY_CARD_16", Code = "LC16", Outcomes = cards16, Base = 14, Hit = exact },
                new Family { Key = "LUCKY_CARD_12_ONE", Code = "LC12A", Outcomes = cards12, Base = 11, Hit = exact, StripTime = true, BetTotalField = "user_total_bet" },
                new Family { Key = "LUCKY_CARD_12_TWO", Code = "LC12B", Outcomes = cards12, Base = 11, Hit = exact, StripTime = true, BetTotalField = "user_total_bet" },
                new Family { Key = "LUCKY_CARD_12_THREE", Code = "LC12C", Outcomes = Nums(1, 12), Base = 11, Hit = number, StripTime = true, ClaimErrCode = true, Rewards = new[] { 2, 3, 4 } },
                new Family { Key = "TRIPLE", Code = "TRP", Outcomes = triple, Base = 900, Hit = tripleHit, Strip = 6, NewestFirst = true, Triple = true, BetTotalField = "user_total_bet" },
                new Family { Key = "ROULETTE", Code = "RL00", Outcomes = wheel00, Base = 36, Hit = roulette },
                new Family { Key = "ROULETTE_ZERO", Code = "RL0", Outcomes = wheel, Base = 36, Hit = roulette },
                new Family { Key = "ROULETTE_ZERO_3D", Code = "RL3D", Outcomes = wheel, Base = 36, Hit = roulette, Lose = "_LOSS" },
                new Family { Key = "ROULETTE_EUROPEAN", Code = "RLEU", Outcomes = wheel, Base = 36, Hit = roulette, Lose = "_LOSS", Strip = 5 },
                new Family { Key = "SINGLE_CHANCE", Code = "SC", Outcomes = nums09, Base = 9, Hit = number, Lose = "_LOSS", StripTime = true, SpinToWin = true },
                new Family { Key = "SINGLE_CHANCE_TWO", Code = "SC2", Outcomes = nums09, Base = 9, Hit = number, Lose = "_LOSS", StripTime = true, ClaimErrCode = true, Rewards = new[] { 2, 3, 4 } },
                new Family { Key = "SINGLE_CHANCE_THREE", Code = "SC3", Outcomes = nums09, Base = 9, Hit = number, Lose = "_LOSS", StripTime = true },
                new Family { Key = "SINGLE_CHANCE_3D_ONE", Code = "FT1", Outcomes = nums09, Base = 9, Hit = number, Lose = "_LOSS" },
                new Family { Key = "SINGLE_CHANCE_3D_TWO", Code = "FT2", Outcomes = nums09, Base = 9, Hit = number, Lose = "_LOSS" },
                new Family { Key = "SINGLE_CHANCE_3D_THREE", Code = "FT3", Outcomes = nums09, Base = 9, Hit = number, Lose = "_LOSS" },
                new Family { Key = "ANDAR_BAHAR", Code = "AB", Outcomes = deck, Base = 2, Hit = side, Lose = "_LOSS", Strip = 5, AndarBahar = true },
                new Family { Key = "LUCKY_SORAT", Code = "LS", Outcomes = sorat, Base = 11, Hit = named, Lose = "_LOSS" },
            }.Select(f => { f.Sub = f.Sub ?? f.Key; return f; }).ToList();
        }

        private static string[] Cards(int from, int to) =>
            new[] { "c", "f", "k", "l" }.SelectMany(t => Enumerable.Range(from, to - from + 1).Select(n => t + "-" + n)).ToArray();

        private static string[] Nums(int from, int to) => Enumerable.Range(from, to - from + 1).Select(n => n.ToString()).ToArray();

        private static readonly HashSet<int> Red = new HashSet<int> { 1, 3, 5, 7, 9, 12, 14, 16, 18, 19, 21, 23, 25, 27, 30, 32, 34, 36 };

        // Number keys: "7", "1-2", "1_2_4_5" (the numbers themselves), or a named group:
        // even/odd, red/black, 1to18/19to36, dozens (1st12 ...), columns (2to1 first/second/third row).
        private static bool NumberKey(string key, string outcome, bool wheel)
        {
            string k = key.Trim().ToLowerInvariant();
            if (Regex.IsMatch(k, @"^\d+([^0-9a-z]+\d+)*$"))
                return Regex.Matches(k, @"\d+").Select(m => m.Value == "00" ? "00" : int.Parse(m.Value).ToString()).Contains(outcome);
            if (outcome == "00") return false;
            int n = int.Parse(outcome);
            if (k.Contains("even")) return wheel ? n > 0 && n % 2 == 0 : n % 2 == 0;
            if (k.Contains("odd")) return n % 2 == 1;
            if (!wheel) return false;
            if (n == 0) return false;
            string s = Regex.Replace(k, "[^0-9a-z]", "");
            if (s.Contains("red")) return Red.Contains(n);
            if (s.Contains("black")) return !Red.Contains(n);
            if (s.Contains("1to18") || s == "low") return n <= 18;
            if (s.Contains("19to36") || s == "high") return n >= 19;
            if (s.Contains("2to1") || s.Contains("column") || s.Contains("row"))
            {
                int col = s.Contains("first") || s.EndsWith("1") ? 1 : s.Contains("second") || s.EndsWith("2") ? 2 : s.Contains("third") || s.EndsWith("3") ? 3 : 0;
                return col > 0 && (n - 1) % 3 == col - 1;
            }
            if (s.Contains("1st12") || s.Contains("first12") || s.Contains("1to12")) return n <= 12;
            if (s.Contains("2nd12") || s.Contains("2st12") || s.Contains("second12") || s.Contains("13to24")) return n >= 13 && n <= 24;
            if (s.Contains("3rd12") || s.Contains("3st12") || s.Contains("third12") || s.Contains("25to36")) return n >= 25;
            return false;
        }

        private static string SideOf(string key)
        {
            string k = key.ToLowerInvariant();
            if (k.Contains("andar") || k.Contains("ander") || k.Contains("under")) return "Andar";
            if (k.Contains("bahar") || k.Contains("outer") || k.Contains("outter")) return "Bahar";
            return "";
        }
    }
}
