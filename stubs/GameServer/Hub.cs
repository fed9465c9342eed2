// Stand-in for the game's server: users, sessions, the home lobby jobs and the request dispatch.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServer
{
    internal class User
    {
        public string Id, Name, Password;
        public double Chips, GameWinning;
        public bool Blocked;
        public Dictionary<string, bool> AutoClaim = new Dictionary<string, bool>();
        public List<Txn> Txns = new List<Txn>();
    }

    internal class Txn
    {
        public string Id, WithdrawId, Status;
        public DateTime CreatedAt;
        public double Amount;
    }

    internal partial class Hub
    {
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public readonly ServerOptions Options;
        private readonly object gate = new object();
        private readonly Random rnd = new Random();
        private readonly List<User> users = new List<User>();
        private readonly List<Connection> conns = new List<Connection>();
        private readonly Dictionary<string, (Family family, string action)> routes = new Dictionary<string, (Family, string)>();
        private readonly CancellationTokenSource stop = new CancellationTokenSource();
        private int lastTxn;
        private DateTime usersWritten;

        public Hub(ServerOptions options)
        {
            Options = options;
            LoadUsers(options.DataFile);
            foreach (Family f in Family.All)
                AddRoutes(f);
        }

        public void Stop()
        {
            stop.Cancel();
            lock (gate)
                foreach (Connection c in conns) c.Abort();
        }

        public void Connected(Connection c)
        {
            lock (gate) conns.Add(c);
        }

        // The data file's users, noting when it was written
        private JsonArray ReadUsers(string file)
        {
            usersWritten = File.GetLastWriteTimeUtc(file);
            JsonDocumentOptions o = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            return JsonNode.Parse(File.ReadAllText(file), null, o).AsArray();
        }

        private void LoadUsers(string file)
        {
            JsonArray list = ReadUsers(file);
            DateTime now = DateTime.UtcNow;
            foreach (JsonNode n in list)
            {
                User u = new User
                {
                    Id = "u" + (users.Count + 1),
                    Name = Str(n["user_name"]),
                    Password = Str(n["password"]),
                    Chips = Amount(n["chips"]) ?? 0,
                    GameWinning = Amount(n["game_winning"]) ?? 0,
                    Blocked = Bool(n["blocked"]) ?? false
                };
                u.Txns.Add(new Txn { Id = "d" + u.Id, WithdrawId = "", Status = "approved", CreatedAt = now, Amount = u.Chips });
                users.Add(u);
            }
        }

        // ---- messages ----

        public static JsonObject Message(string en, JsonObject data, bool err = false, string msg = "") =>
            new JsonObject { ["en"] = en, ["err"] = err, ["msg"] = msg, ["data"] = data ?? new JsonObject() };

        private static void Reply(Connection c, string en, JsonObject data, string msg = "") => c.Send(Message(en, data, false, msg));

        private static void Fail(Connection c, string en, string msg) => c.Send(Message(en, new JsonObject(), true, msg));

        private void PushWallet(User u)
        {
            foreach (Connection c in conns.Where(x => x.User == u))
                c.Send(Message("UPDATED_WALLET", new JsonObject { ["chips"] = Num(u.Chips), ["game_winning"] = Num(u.GameWinning) }));
        }

        // ---- values sent by the client (JSON numbers, strings or bools) ----

        public static string Str(JsonNode n)
        {
            if (n == null) return "";
            if (n is JsonValue v && v.TryGetValue(out string s)) return s;
            return n.ToJsonString();
        }

        public static double? Amount(JsonNode n)
        {
            if (n is JsonValue v && v.TryGetValue(out double d)) return d;
            return double.TryParse(Str(n).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double p) ? p : (double?)null;
        }

        public static bool? Bool(JsonNode n)
        {
            if (n is JsonValue v && v.TryGetValue(out bool b)) return b;
            return bool.TryParse(Str(n).Trim(), out bool p) ? p : (bool?)null;
        }

        public static JsonNode Num(double d) => d == Math.Floor(d) && Math.Abs(d) < 1e15 ? JsonValue.Create((long)d) : JsonValue.Create(d);

        public static string Iso(DateTime utc) => utc.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
        public static string Clock(DateTime local) => local.ToString("hh:mm:ss tt", CultureInfo.InvariantCulture);
        public static string Day(DateTime local) => local.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

        public static DateTime? ParseDay(string s)
        {
            string[] formats = { "d/M/yyyy", "dd/MM/yyyy", "d-M-yyyy", "yyyy-MM-dd" };
            return DateTime.TryParseExact(s.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d.Date : (DateTime?)null;
        }

        // ---- dispatch ----

        public void Request(Connection c, JsonObject req)
        {
            string en = Str(req["en"]);
            JsonObject data = req["data"] as JsonObject ?? new JsonObject();
            lock (gate)
            {
                try
                {
                    Dispatch(c, en, data, req);
                }
                catch (Exception ex)
                {
                    Fail(c, en, "Server error: " + ex.Message);
                }
            }
        }

        public void Disconnected(Connection c)
        {
            lock (gate)
            {
                Leave(c);
                conns.Remove(c);
            }
        }

        private void Dispatch(Connection c, string en, JsonObject data, JsonObject req)
        {
            if (en == "hb") { HeartBeat(c); return; }
            if (en == "AppLunchDetails") { Login(c, en, data); return; }
            bool known = routes.TryGetValue(en, out var route) || Home.Contains(en);
            if (!known) { Fail(c, en, "Unknown event " + en); return; }
            if (c.User == null) { Fail(c, en, "Please login first"); return; }
            if (route.family != null) { Game(c, en, route.family, route.action, data, req); return; }
            switch (en)
            {
                case "ResetPassword": ResetPassword(c, en, data); break;
                case "GAME_HISTORY": HomeHistory(c, en, data); break;
                case "WITHDRAW_DETAILS": WithdrawDetails(c, en); break;
                case "TRANSACTIONS": Transactions(c, en); break;
                case "PLACE_WITHDRAW_REQUEST": PlaceWithdraw(c, en, data); break;
                case "CANCEL_WITHDRAW_REQUEST": CancelWithdraw(c, en, data); break;
            }
        }

        private static readonly string[] Home = { "ResetPassword", "GAME_HISTORY", "WITHDRAW_DETAILS", "TRANSACTIONS", "PLACE_WITHDRAW_REQUEST", "CANCEL_WITHDRAW_REQUEST" };

        // ---- session ----

        private void Login(Connection c, string en, JsonObject data)
        {
            string name = Str(data["user_name"]), pass = Str(data["password"]);
            User u = users.FirstOrDefault(x => x.Name == name && x.Password == pass);
            if (u == null) { Fail(c, en, "Invalid username or password"); return; }
            JsonObject reply = new JsonObject
            {
                ["rejoin"] = false, ["_id"] = u.Id, ["user_name"] = u.Name,
                ["chips"] = Num(u.Chips), ["game_winning"] = Num(u.GameWinning), ["table_id"] = ""
            };
            foreach (Connection other in conns.Where(x => x != c && x.User == u).ToList())
            {
                Leave(other);
                other.User = null;
                other.Send(Message("OSR", new JsonObject()));
            }
            c.User = u;
            Reply(c, en, reply);
        }

        // A user blocked in the data file (read again when it changes) is sent USER_BLOCK at the next hb
        private void HeartBeat(Connection c)
        {
            if (File.GetLastWriteTimeUtc(Options.DataFile) != usersWritten)
            {
                foreach (JsonNode n in ReadUsers(Options.DataFile))
                    foreach (User u in users.Where(x => x.Name == Str(n["user_name"])))
                        u.Blocked = Bool(n["blocked"]) ?? false;
            }
            c.Send(Message("hb", new JsonObject()));
            if (c.User != null && c.User.Blocked)
            {
                Leave(c);
                c.User = null;
                c.Send(Message("USER_BLOCK", new JsonObject { ["is_block"] = true, ["message"] = "Your account is blocked. Please contact the admin." }));
            }
        }

        // ---- home lobby ----

        private void ResetPassword(Connection c, string en, JsonObject data)
        {
            string pass = Str(data["New_password"]);
            string message = "Password can not be empty";
            if (Str(data["Old_password"]) != c.User.Password)
                message = "Current password is incorrect";
            else if (pass.Trim() != "")
            {
                c.User.Password = pass;
                message = "Password changed successfully";
            }
            Reply(c, en, new JsonObject { ["message"] = message });
        }

        private void HomeHistory(Connection c, string en, JsonObject data)
        {
            DateTime from = ParseDay(Str(data["from"])) ?? DateTime.MinValue;
            DateTime to = ParseDay(Str(data["to"])) ?? DateTime.MaxValue.Date;
            List<Ticket> list = tickets.Where(t => t.UserId == c.User.Id && t.Status != Ticket.Cancelled && InDays(t, from, to)).ToList();
            long play = list.Sum(t => t.Total), win = list.Sum(t => t.Win);
            JsonObject row = new JsonObject { ["play_amount"] = play, ["win_amount"] = win, ["end_amount"] = play - win };
            Reply(c, en, new JsonObject { ["game_lists"] = new JsonArray(row) });
        }

        private void WithdrawDetails(Connection c, string en)
        {
            JsonObject info = new JsonObject
            {
                ["chips"] = Num(c.User.Chips).ToJsonString(),
                ["game_winning"] = Num(c.User.GameWinning).ToJsonString()
            };
            Reply(c, en, new JsonObject { ["userInfos"] = info });
        }

        private void Transactions(Connection c, string en)
        {
            JsonArray lists = new JsonArray();
            foreach (Txn t in c.User.Txns)
                lists.Add(new JsonObject
                {
                    ["_id"] = t.Id, ["withdraw_id"] = t.WithdrawId, ["createdAt"] = Iso(t.CreatedAt),
                    ["status"] = t.Status, ["trnx_amount"] = Num(t.Amount)
                });
            Reply(c, en, new JsonObject { ["lists"] = lists });
        }

        private void PlaceWithdraw(Connection c, string en, JsonObject data)
        {
            double? amount = Amount(data["amount"]);
            if (amount == null || double.IsNaN(amount.Value) || amount <= 0) { Fail(c, en, "Enter a valid amount"); return; }
            if (amount > c.User.Chips) { Fail(c, en, "Insufficient balance"); return; }
            int n = ++lastTxn;
            c.User.Chips -= amount.Value;
            c.User.Txns.Add(new Txn { Id = "w" + n, WithdrawId = "WD" + n.ToString("D6"), Status = "pending", CreatedAt = DateTime.UtcNow, Amount = amount.Value });
            PushWallet(c.User);
            Reply(c, en, new JsonObject(), "Withdraw request placed");
        }

        private void CancelWithdraw(Connection c, string en, JsonObject data)
        {
            string wid = Str(data["wid"]);
            Txn t = c.User.Txns.FirstOrDefault(x => x.Id == wid && x.WithdrawId != "");
            string error = t == null ? "Withdraw request not found" : t.Status != "pending" ? "Withdraw request is not pending" : null;
            if (error == null)
            {
                t.Status = "cancelled";
                c.User.Chips += t.Amount;
                PushWallet(c.User);
            }
            JsonObject m = Message(en, new JsonObject(), error != null, error ?? "Withdraw request cancelled");
            m["flag"] = error != null;
            c.Send(m);
        }
    }
}
