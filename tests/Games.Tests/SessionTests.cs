/*
 * Drives the client's session flows end to end. Each test boots the client, acts through
 * Commands.Type and Commands.Click on named UI members, then polls with Until or steps one
 * StandIn.Frame before reading Scene, Message, Show output or GS.Inst._userData. Replies either
 * come from the server behind ServerFixture or are built by Reply and fed straight into
 * SocketEventReceiver.Inst.ReceiveData. One test opens a raw second WebSocket to the server to
 * trigger the multiple-login push. xUnit runs the classes of the "lobby" collection one after
 * another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using Player;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
    // Login, home lobby, withdraw and the session pushes, through SocketHandler and the stand-in server
    [Collection("lobby")]
    public class SessionTests : PlayerTest
    {
        public SessionTests(ServerFixture server) : base(server) { }

        /// <summary>
        /// Builds a reply in the shape SocketEventReceiver reads: en names the event, err picks the
        /// error path and msg is the text shown. data is pasted in raw, so it must already be valid
        /// JSON, and en and msg are not escaped, so they must not contain quotes.
        /// </summary>
        static string Reply(string en, bool err, string msg, string data)
        {
            return "{\"en\":\"" + en + "\",\"err\":" + (err ? "true" : "false") + ",\"msg\":\"" + msg + "\",\"data\":" + data + "}";
        }

        [Fact]
        public void AppLunchDetails_reply_fills_the_user_and_opens_home_or_shows_the_error()
        {
            Boot();
            // Message is asserted right after ReceiveData, so the error reply is handled
            // synchronously; one frame later the client must still be on Login.
            SocketEventReceiver.Inst.ReceiveData(new JSONObject(Reply("AppLunchDetails", true, "Invalid username or password", "{}")));
            Assert.Contains("Invalid username or password", Message);
            StandIn.Frame();
            Assert.Equal("Login", Scene);

            SocketEventReceiver.Inst.ReceiveData(new JSONObject(Reply("AppLunchDetails", false, "", "{\"rejoin\":false,\"_id\":\"u7\",\"user_name\":\"amit\",\"chips\":500,\"game_winning\":20,\"table_id\":\"t1\"}")));
            // The move to Home is polled with Until rather than checked at once.
            Until(() => Scene == "Home");
            Assert.Equal("u7", GS.Inst._userData.Id);
            Assert.Equal("amit", GS.Inst._userData.Name);
            // TotalChips is asserted as chips plus game_winning from the reply: 500 + 20 = 520.
            Assert.Equal(520, GS.Inst._userData.TotalChips);
            // The user name from the reply is kept in PlayerPrefs under Last_Login_User.
            Assert.Equal("amit", PlayerPrefs.GetString("Last_Login_User"));

            // A reply with rejoin true and an empty table_id still replaces the user data (100 + 0
            // = 100), and after one frame the scene is still Home.
            SocketEventReceiver.Inst.ReceiveData(new JSONObject(Reply("AppLunchDetails", false, "", "{\"rejoin\":true,\"_id\":\"u8\",\"user_name\":\"ravi\",\"chips\":100,\"game_winning\":0,\"table_id\":\"\"}")));
            StandIn.Frame();
            Assert.Equal("ravi", GS.Inst._userData.Name);
            Assert.Equal(100, GS.Inst._userData.TotalChips);
            Assert.Equal("Home", Scene);
        }

        [Fact]
        public void Connects_in_websocket_and_in_choose_server_mode()
        {
            // Boots once in choose-server mode and once in the default mode; both must leave
            // SocketHandler Running.
            Boot(chooseServer: true);
            Assert.Equal(SocketState.Running, SocketHandler.Inst._socketState);
            Boot();
            Assert.Equal(SocketState.Running, SocketHandler.Inst._socketState);
        }

        [Fact]
        public void Login_with_a_wrong_password_shows_the_message_and_a_good_one_shows_name_and_balance()
        {
            Boot();
            // A wrong password entered through the fields must show the server's message and keep
            // the client on Login.
            Commands.Type("LoginHendler.Input_UserName", "lobby");
            Commands.Type("LoginHendler.Input_Password", "wrong");
            Commands.Click("LoginHendler.LOGIN", "");
            Until(() => Message.Contains("Invalid username or password"));
            Assert.Equal("Login", Scene);
            Login("lobby", "lobby123");
            // Once the login reply is applied, HomeHendler shows the name and a rupee balance.
            Until(() => Show("HomeHendler").Contains("Name : lobby"));
            Assert.Contains("Balance : ₹", Show("HomeHendler"));
        }

        [Fact]
        public void Remember_me_fills_the_fields_after_a_restart_and_quit_leaves()
        {
            Boot();
            // The remember-me toggle is set before logging in, so this login's credentials are the
            // ones restored after the restart.
            Commands.Type("LoginHendler.Rem_Pass_Toggle", "true");
            Login("lobby", "lobby123");
            // keepData restarts the client without clearing stored data, so the Login fields come
            // back filled.
            Boot(keepData: true);
            string login = Show("LoginHendler");
            Assert.Contains("Input_UserName = [lobby]", login);
            Assert.Contains("Input_Password = [lobby123]", login);
            // BTNCLOSE on Login must request an application quit, which StandIn records.
            Commands.Click("LoginHendler.BTNCLOSE", "");
            Assert.True(StandIn.QuitRequested);
        }

        [Fact]
        public void Each_game_button_loads_its_scene_and_its_game_info_is_answered()
        {
            // Maps each Home button to the game-info event its scene must receive after it loads.
            var buttons = new Dictionary<string, string>
            {
                { "BTN_LuckyCard_16", "LUCKY_CARD_GAME_INFO" }, { "BTN_LuckyCard_12", "LUCKY_CARD_12_ONE_GAME_INFO" },
                { "BTN_LuckyCard_12_New", "LUCKY_CARD_12_TWO_GAME_INFO" }, { "BTN_LuckyCard_12_Coupen", "LUCKY_CARD_12_THREE_GAME_INFO" },
                { "BTN_TripleChanse", "TRIPLE_GAME_INFO" }, { "BTN_Roullate", "ROULETTE_GAME_INFO" }, { "BTN_Roullate0", "ROULETTE_ZERO_GAME_INFO" },
                { "BTN_SpinToWin", "SINGLE_CHANCE_GAME_INFO" }, { "BTN_SpinToWin_Coupen", "SINGLE_CHANCE_TWO_GAME_INFO" },
                { "BTN_SpinToWin_GrandChanse", "SINGLE_CHANCE_THREE_GAME_INFO" }, { "BTN_Roullate_mini", "ROULETTE_ZERO_3D_GAME_INFO" },
                { "BTN_Fun_target", "SINGLE_CHANCE_3D_ONE_GAME_INFO" }, { "BTN_Fun_target_New", "SINGLE_CHANCE_3D_TWO_GAME_INFO" },
                { "BTN_Fun_target_three", "SINGLE_CHANCE_3D_THREE_GAME_INFO" }, { "BTN_Under_Bahar", "ANDAR_BAHAR_GAME_INFO" },
                { "BTN_EU_Roullate", "ROULETTE_EUROPEAN_GAME_INFO" }, { "BTN_SORAT", "LUCKY_SORAT_GAME_INFO" }
            };
            Boot();
            Login("lobby", "lobby123");
            var received = new List<string>();
            // ToString of the en field keeps its JSON quotes, hence the Trim.
            Action<JSONObject> record = e => received.Add(e.GetField("en").ToString().Trim('"'));
            // OnSocketResponse is static, so the handler is removed in finally even when an
            // assertion fails; otherwise it would keep recording into later tests.
            SocketHandler.OnSocketResponse += record;
            try
            {
                foreach (var button in buttons)
                {
                    // Cleared per button so an earlier game's reply can't satisfy the next wait.
                    received.Clear();
                    Commands.Click("HomeHendler." + button.Key, "");
                    Until(() => received.Contains(button.Value));
                    Assert.NotEqual("Home", Scene);
                    // Build index 2 is loaded to return, and the next wait requires it to be Home
                    // before the next button is clicked.
                    UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                    Until(() => Scene == "Home");
                }
            }
            finally { SocketHandler.OnSocketResponse -= record; }
        }

        [Fact]
        public void Change_password_play_win_summary_and_withdraw_jobs()
        {
            Boot();
            Login("lobby", "lobby123");
            // the right current password changes it; a wrong one changes nothing
            foreach (var pass in new[] { new[] { "lobby123", "lobby123", "Password changed successfully" }, new[] { "wrong123", "lobby456", "Current password is incorrect" } })
            {
                // Each pass is old password, new password (typed into both new and confirm) and
                // the expected message. The first pass sets lobby123 again, so the later logins
                // with it still work.
                Commands.Click("HomeHendler.Open_ChangePass_SC", "");
                Commands.Type("HomeHendler.Input_OldPass", pass[0]);
                Commands.Type("HomeHendler.Input_NewPass", pass[1]);
                Commands.Type("HomeHendler.Input_ConfPass", pass[1]);
                Commands.Click("HomeHendler.Btn_ChangePassword", "");
                Until(() => Message.Contains(pass[2]));
            }

            Commands.Click("HomeHendler.Open_History", "");
            Until(() => Show("HomeHendler").Contains("Txt_TotalPlay = 0"));

            Commands.Click("Withdraw_Hendler.Open_WDT_SCREEN", "");
            // The withdraw list fills asynchronously, so the wait is on CellList having rows.
            Until(() => Withdraw_Hendler.Inst.CellList.Count > 0);
            Assert.Contains("Balance : ₹ ", Show("Withdraw_Hendler"));

            Commands.Type("Withdraw_Hendler.Input_Withdraw_Amount", "999999");
            Commands.Click("Withdraw_Hendler.Btn_Withdraw", "");
            Until(() => Message.Contains("REQUEST ERROR"));

            // Each accepted request takes its amount at once: 300 then 200 leave before - 500.
            double before = GS.Inst._userData.TotalChips;
            Commands.Type("Withdraw_Hendler.Input_Withdraw_Amount", "300");
            Commands.Click("Withdraw_Hendler.Btn_Withdraw", "");
            Until(() => Message.Contains("WITHDRAW REQUEST") && GS.Inst._userData.TotalChips == before - 300);
            Assert.Contains("₹" + (before - 300), Show("HomeHendler"));
            Commands.Type("Withdraw_Hendler.Input_Withdraw_Amount", "200");
            Commands.Click("Withdraw_Hendler.Btn_Withdraw", "");
            Until(() => GS.Inst._userData.TotalChips == before - 500);

            // the older of the two pending requests, picked by its row's place, is cancelled; the newer stays pending
            Commands.Click("Withdraw_Hendler.Open_WDT_SCREEN", "");
            // The newest request is the last row. The NewLine after the amount keeps 200 from
            // matching a longer figure such as 2000.
            Until(() => Row(Withdraw_Hendler.Inst.CellList.Count - 1).Contains("Txt_Amount = 200" + Environment.NewLine));
            // The row before it is the older 300 request, and its index is reused for both cancel
            // clicks.
            int older = Withdraw_Hendler.Inst.CellList.Count - 2;
            Assert.Contains("Txt_Amount = 300" + Environment.NewLine, Row(older));
            Assert.Contains("TxtStatus = pending", Row(older));
            // PFB_Transection#n addresses the n-th row. Cancelling refunds the 300, so the balance
            // goes back to before - 200.
            Commands.Click("PFB_Transection#" + older + ".Btn_Cencel_REQ", "");
            Until(() => Message.Contains("REQUEST CANCEL") && GS.Inst._userData.TotalChips == before - 200);
            // Row returns empty while the list is rebuilt, so this waits for the new row to show
            // cancelled.
            Until(() => Row(older).Contains("TxtStatus = cancelled"));
            Assert.Contains("TxtStatus = pending", Row(older + 1));
            // A second cancel on the same row is refused because the request is no longer pending.
            Commands.Click("PFB_Transection#" + older + ".Btn_Cencel_REQ", "");
            Until(() => Message.Contains("not pending"));
        }

        // the n-th row of the withdraw screen as it shows, or nothing while the list is refreshed
        static string Row(int n) { return n >= 0 && Withdraw_Hendler.Inst.CellList.Count > n ? Show("PFB_Transection#" + n) : ""; }

        [Fact]
        public void A_second_login_of_the_same_user_logs_the_first_out()
        {
            Boot();
            Login("lobby", "lobby123");
            using (var other = new ClientWebSocket())
            {
                // The server's http URL becomes ws, and the socket.io path with EIO=4 and the
                // websocket transport is appended.
                var url = new Uri(Server.Url.Replace("http", "ws") + "socket.io/?EIO=4&transport=websocket");
                other.ConnectAsync(url, CancellationToken.None).Wait();
                // In the Socket.IO wire format, 40 opens the default namespace and 42 sends an
                // event; here that event is req carrying AppLunchDetails with the same
                // credentials.
                Send(other, "40");
                Send(other, "42[\"req\",{\"en\":\"AppLunchDetails\",\"data\":{\"user_name\":\"lobby\",\"password\":\"lobby123\"}}]");
                // The client under test is pushed back to Login with a MULTIPLE LOGIN message.
                Until(() => Scene == "Login");
                Assert.Contains("MULTIPLE LOGIN", Message);
            }
        }

        /// <summary>
        /// Sends the text as one complete UTF-8 text frame and blocks until the send finishes.
        /// </summary>
        static void Send(ClientWebSocket socket, string text)
        {
            socket.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(text)), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
        }

        [Fact]
        public void A_blocked_user_is_sent_back_to_login()
        {
            Boot();
            Login("blocked", "blocked123");
            // A blocked user gets USER BLOCK and is returned to Login, with a longer wait of 20
            // allowed for it.
            Until(() => Scene == "Login", 20);
            Assert.Contains("USER BLOCK", Message);
        }
    }
}
