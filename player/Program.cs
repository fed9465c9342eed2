// The start: stands in for the Unity player. It sets what the scenes' Inspector would, registers
// the build list from scenes/*.json, loads scene 0, runs frames and takes a person's actions.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

namespace Player
{
    /// <summary>
    /// Command-line options for one run. --server, --data and --prints each take the following
    /// argument, --choose takes none, and any other argument becomes the commands file, with the
    /// last one winning.
    /// </summary>
    public class PlayerSettings
    {
        /// <summary>
        /// Defaults to a local server unless GAME_SERVER is set; --server overrides both.
        /// </summary>
        public string Server = Environment.GetEnvironmentVariable("GAME_SERVER") ?? "http://127.0.0.1:3000/";
        public bool ChooseServer;
        public string DataPath = Path.Combine(Directory.GetCurrentDirectory(), "PlayerData");
        public string PrintPath;
        public string CommandsFile;

        public static PlayerSettings Parse(string[] args)
        {
            var s = new PlayerSettings();
            for (int i = 0; i < args.Length; i++)
            {
                // args[++i] reads the value after the flag. A flag given as the last argument
                // throws IndexOutOfRangeException before anything runs.
                if (args[i] == "--server") s.Server = args[++i];
                else if (args[i] == "--choose") s.ChooseServer = true;
                else if (args[i] == "--data") s.DataPath = Path.GetFullPath(args[++i]);
                else if (args[i] == "--prints") s.PrintPath = Path.GetFullPath(args[++i]);
                else s.CommandsFile = args[i];
            }
            if (!s.Server.EndsWith("/")) s.Server += "/";
            return s;
        }

        // ws://host:port/socket.io/?EIO=4&transport=websocket from the server's http address
        public string SocketUrl
        {
            // Only host and port are kept. An https server still gets plain ws, and a path on
            // Server is dropped.
            get { var u = new Uri(Server); return "ws://" + u.Host + ":" + u.Port + "/socket.io/?EIO=4&transport=websocket"; }
        }
    }

    public static class Program
    {
        /// <summary>
        /// A background thread reads script lines into a blocking queue, so frames keep running
        /// while a console line is awaited. Only the main thread runs lines and frames.
        /// </summary>
        public static int Main(string[] args)
        {
            var settings = PlayerSettings.Parse(args);
            Boot(settings);
            var input = new BlockingCollection<string>();
            var thread = new Thread(() =>
            {
                // Without a commands file, lines come from standard input. End of input marks the
                // queue complete.
                TextReader reader = settings.CommandsFile != null ? new StreamReader(settings.CommandsFile) : Console.In;
                string line;
                while ((line = reader.ReadLine()) != null) input.Add(line);
                input.CompleteAdding();
            }) { IsBackground = true };
            thread.Start();

            var commands = new Commands();
            var clock = Stopwatch.StartNew();
            double waitUntil = 0;
            // The loop ends on a quit request from the game, on a quit line, or when input has
            // ended and every line has been taken.
            while (!StandIn.QuitRequested)
            {
                // During a wait, no line is taken but frames go on. A "wait 2" run at 10 s sets
                // waitUntil to 12 s, and lines resume at the first frame check after that.
                if (clock.Elapsed.TotalSeconds >= waitUntil)
                {
                    string line;
                    if (input.TryTake(out line))
                    {
                        double wait = commands.Run(line);
                        if (wait < 0) break;
                        waitUntil = clock.Elapsed.TotalSeconds + wait;
                    }
                    else if (input.IsCompleted) break;
                }
                var start = clock.Elapsed.TotalSeconds;
                StandIn.Frame();
                // Sleeps for what is left of the frame time after the frame's own work. A frame
                // longer than FrameTime is followed at once.
                var sleep = StandIn.FrameTime - (clock.Elapsed.TotalSeconds - start);
                if (sleep > 0) Thread.Sleep(TimeSpan.FromSeconds(sleep));
            }
            return 0;
        }

        // What the Inspector of the scenes would set, then the build list and scene 0
        public static void Boot(PlayerSettings settings)
        {
            StandIn.DataPath = settings.DataPath;
            StandIn.PrintPath = settings.PrintPath;
            StandIn.Version = "1.0";
            // Scenes.Build calls this callback on each Casino_Config right after adding it to a
            // still-inactive object. Its connection fields are set by reflection before they are
            // used.
            Scenes.Register(Path.Combine(AppContext.BaseDirectory, "scenes"), config =>
            {
                var type = config.GetType();
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
                if (settings.ChooseServer)
                {
                    type.GetField("_connectionType", flags).SetValue(config, ConnectionType.ChooseServer);
                    var servers = (string[])type.GetField("allServer", flags).GetValue(config);
                    // In choose-server mode, the address is written into allServer at the slot of
                    // the config's _serverType; Server_1, for instance, is slot 1. SocketServerURL
                    // is cleared, so SocketHandler.Start does not connect by itself.
                    servers[(int)(ServerType)type.GetField("_serverType", flags).GetValue(config)] = settings.Server;
                    type.GetField("SocketServerURL", flags).SetValue(config, "");
                }
                else
                {
                    type.GetField("_connectionType", flags).SetValue(config, ConnectionType.WebSocket);
                    // With a socket URL set, SocketHandler.Start connects as soon as the scene
                    // starts.
                    type.GetField("SocketServerURL", flags).SetValue(config, settings.SocketUrl);
                }
            });
            SceneManagement_Load0();
        }

        static void SceneManagement_Load0()
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);
            // Unity's LoadScene takes effect on the following frame, so one frame is run before
            // the first script line.
            StandIn.Frame();
        }
    }
}
