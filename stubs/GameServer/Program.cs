// Stand-in for the game's server: command-line start (--port, --data, --bet, --spin, --result).
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            ServerOptions options = new ServerOptions();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--port": options.Port = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--data": options.DataFile = value; break;
                    case "--bet": options.BetSeconds = double.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--spin": options.SpinSeconds = double.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--result": options.ResultSeconds = double.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--hb": options.HeartbeatSeconds = double.Parse(value, CultureInfo.InvariantCulture); break;
                    default:
                        Console.Error.WriteLine("unknown option " + args[i]);
                        Console.Error.WriteLine("usage: GameServer [--port 3000] [--data users.json] [--bet 30] [--spin 6] [--result 4] [--hb 5]");
                        return 2;
                }
            }

            await using (IAsyncDisposable server = await StandInServer.StartAsync(options))
            {
                Console.WriteLine("Stand-in game server on http://127.0.0.1:" + options.Port + " (Ctrl+C to stop)");
                TaskCompletionSource stop = new TaskCompletionSource();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.TrySetResult(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.TrySetResult();
                await stop.Task;
            }
            return 0;
        }
    }
}
