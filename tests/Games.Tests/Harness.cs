using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using GameServer;
using Player;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Games.Tests
{
    // One stand-in game server on 127.0.0.1 for all tests, with short rounds
    public class ServerFixture : IAsyncLifetime
    {
        public ServerOptions Options = new ServerOptions { Port = 0, BetSeconds = 14, SpinSeconds = 2, ResultSeconds = 1, HeartbeatSeconds = 1 };
        IAsyncDisposable server;
        public async Task InitializeAsync() { server = await StandInServer.StartAsync(Options); }
        public async Task DisposeAsync() { StandIn.Reset(); await server.DisposeAsync(); }
        public string Url { get { return "http://127.0.0.1:" + Options.Port + "/"; } }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }

    // The lobby's tests join every game; their own server keeps those rounds away from the games' tests
    [CollectionDefinition("lobby")]
    public class LobbyCollection : ICollectionFixture<ServerFixture> { }

    // The player as a person drives it: boot, act, wait for what the screen shows
    public abstract class PlayerTest
    {
        protected readonly ServerFixture Server;
        protected PlayerTest(ServerFixture server) { Server = server; }

        string data;

        protected void Boot(bool chooseServer = false, bool keepData = false)
        {
            StandIn.Reset();
            if (!keepData || data == null) data = Path.Combine(Path.GetTempPath(), "games-tests", Guid.NewGuid().ToString("N"));
            Player.Program.Boot(new PlayerSettings { Server = Server.Url, ChooseServer = chooseServer, DataPath = data });
            Until(() => Scene == "Login");
        }

        protected void Login(string user, string password = "demo123")
        {
            Commands.Type("LoginHendler.Input_UserName", user);
            Commands.Type("LoginHendler.Input_Password", password);
            Commands.Click("LoginHendler.LOGIN", "");
            Until(() => Scene == "Home");
        }

        protected void Open(int scene)
        {
            SceneManager.LoadScene(scene);
            Until(() => SceneManager.GetActiveScene().buildIndex == scene);
        }

        protected static string Scene { get { return SceneManager.GetActiveScene().name; } }

        protected static void Until(Func<bool> done, float seconds = 15)
        {
            Assert.True(StandIn.RunUntil(done, seconds), "timed out");
        }

        protected static string Show(string className) { return Commands.Show(className); }

        protected static string Message { get { return Commands.Show("CommenMSG"); } }

        protected static object Get(object owner, string field) { return Scenes.FindField(owner.GetType(), field).GetValue(owner); }

        protected static T Get<T>(object owner, string field) { return (T)Get(owner, field); }

        protected static string Txt(object owner, string field) { return ((UnityEngine.UI.Text)Get(owner, field)).text; }

        // a ticket id typed into the game manager's claim field, then its claim button
        protected static void ClaimTyped(string manager, string ticket)
        {
            Commands.Type(manager + ".InputTicket_Text", ticket);
            Commands.Click(manager + ".TICKET_CLAIM", "");
        }

        // the documents the ticket printer wrote, oldest first
        protected static string[] Prints { get { return Directory.Exists(StandIn.PrintPath) ? Directory.GetFiles(StandIn.PrintPath, "*.txt").OrderBy(f => f).ToArray() : new string[0]; } }

        // what the printer writes next, after an action
        protected static string NextPrint(Action act)
        {
            int before = Prints.Length;
            act();
            Until(() => Prints.Length > before);
            return File.ReadAllText(Prints.Last());
        }

        // the printed barcode image of a document, read back by ZXing.Net as a scanner would
        protected static string Barcode(string print)
        {
            string image = Path.Combine(StandIn.PrintPath, Regex.Match(print, @"\[barcode: .* -> (.*)\]").Groups[1].Value);
            using (var file = File.OpenRead(image))
            {
                var png = BigGustave.Png.Open(file);
                var gray = new byte[png.Width * png.Height];
                for (int y = 0; y < png.Height; y++)
                    for (int x = 0; x < png.Width; x++) gray[y * png.Width + x] = png.GetPixel(x, y).R;
                var read = new ZXing.BarcodeReaderGeneric().Decode(new ZXing.RGBLuminanceSource(gray, png.Width, png.Height, ZXing.RGBLuminanceSource.BitmapFormat.Gray8));
                return read == null ? null : read.Text;
            }
        }

        // a chip button of the scene, pressed
        protected static void Chip(string value) { GameObject.Find(value).GetComponent<UnityEngine.UI.Button>().onClick.Invoke(); }
    }
}
