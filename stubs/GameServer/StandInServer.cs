// Stand-in for the game's server: HTTP chooseServer and the Engine.IO 4 / Socket.IO socket on 127.0.0.1.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace GameServer
{
    public class ServerOptions
    {
        public int Port = 3000;
        public string DataFile;
        public double BetSeconds = 30, SpinSeconds = 6, ResultSeconds = 4;
        public double HeartbeatSeconds = 5;
    }

    public static class StandInServer
    {
        public static async Task<IAsyncDisposable> StartAsync(ServerOptions options)
        {
            if (string.IsNullOrEmpty(options.DataFile))
                options.DataFile = Path.Combine(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location), "users.json");

            WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.Services.AddSingleton<IHostLifetime, HostedLifetime>();
            builder.WebHost.UseKestrel(k => k.Listen(IPAddress.Loopback, options.Port)).UseShutdownTimeout(TimeSpan.FromSeconds(2));
            WebApplication app = builder.Build();

            Hub hub = new Hub(options);
            app.UseWebSockets();
            app.MapGet("/chooseServer", (HttpContext ctx) =>
            {
                JsonObject o = new JsonObject
                {
                    ["SOCKET_URL"] = new JsonObject { ["host"] = "127.0.0.1", ["port"] = options.Port.ToString() },
                    ["config"] = new JsonObject { ["BASE_URL"] = "http://127.0.0.1:" + options.Port + "/" }
                };
                return Results.Text(o.ToJsonString(), "application/json");
            });
            app.Map("/socket.io", async (HttpContext ctx) =>
            {
                // Only the WebSocket transport is served, and the handshake at 482 offers no
                // upgrades. A standard Engine.IO server also answers HTTP long-polling requests,
                // which get 400 here.
                if (!ctx.WebSockets.IsWebSocketRequest || ctx.Request.Query["EIO"] != "4" || ctx.Request.Query["transport"] != "websocket")
                {
                    ctx.Response.StatusCode = 400;
                    return;
                }
                WebSocket ws = await ctx.WebSockets.AcceptWebSocketAsync();
                await new Connection(ws, hub).Run(ctx.RequestAborted);
            });

            await app.StartAsync();
            string address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            options.Port = new Uri(address).Port;
            return new Running(app, hub);
        }

        // Signals (Ctrl+C, SIGTERM) stay with the program that starts the server.
        private class HostedLifetime : IHostLifetime
        {
            public Task WaitForStartAsync(CancellationToken ct) => Task.CompletedTask;
            public Task StopAsync(CancellationToken ct) => Task.CompletedTask;
        }

        private class Running : IAsyncDisposable
        {
            private readonly WebApplication app;
            private readonly Hub hub;
            public Running(WebApplication app, Hub hub) { this.app = app; this.hub = hub; }

            public async ValueTask DisposeAsync()
            {
                hub.Stop();
                await app.StopAsync();
                await app.DisposeAsync();
            }
        }
    }

    // One client socket: Engine.IO framing, pings, and an ordered send queue.
    internal class Connection
    {
        private const int PingInterval = 25000, PingTimeout = 20000;
        private static int lastSid;

        public readonly string Sid;
        public User User;          // set by a successful AppLunchDetails
        public Room Room;          // the game room this connection has joined
        public bool Open;          // Socket.IO "40" done

        private readonly WebSocket ws;
        private readonly Hub hub;
        private readonly Channel<string> outbox = Channel.CreateUnbounded<string>(new UnboundedChannelOptions { SingleReader = true });
        private DateTime pingSentAt = DateTime.MaxValue;

        public Connection(WebSocket ws, Hub hub)
        {
            this.ws = ws;
            this.hub = hub;
            Sid = "s" + Interlocked.Increment(ref lastSid).ToString("D6");
        }

        public void Abort() => ws.Abort();

        public void SendRaw(string text) => outbox.Writer.TryWrite(text);

        // Socket.IO event ["res", message]
        public void Send(JsonObject message) => SendRaw("42[\"res\"," + message.ToJsonString(Hub.Json) + "]");

        public async Task Run(CancellationToken aborted)
        {
            using CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(aborted);
            hub.Connected(this);
            Task writer = WriteLoop(cts.Token);
            Task pinger = PingLoop(cts.Token);
            SendRaw("0" + new JsonObject { ["sid"] = Sid, ["upgrades"] = new JsonArray(), ["pingInterval"] = PingInterval, ["pingTimeout"] = PingTimeout, ["maxPayload"] = 1000000 }.ToJsonString());
            try
            {
                byte[] buffer = new byte[64 * 1024];
                StringBuilder text = new StringBuilder();
                while (ws.State == WebSocketState.Open && !cts.IsCancellationRequested)
                {
                    WebSocketReceiveResult r = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), cts.Token);
                    if (r.MessageType == WebSocketMessageType.Close)
                        break;
                    text.Append(Encoding.UTF8.GetString(buffer, 0, r.Count));
                    if (!r.EndOfMessage)
                        continue;
                    string packet = text.ToString();
                    text.Clear();
                    if (!OnPacket(packet))
                        break;
                }
            }
            catch (Exception) { }
            finally
            {
                hub.Disconnected(this);
                outbox.Writer.TryComplete();
                cts.Cancel();
                try { await Task.WhenAll(writer, pinger); } catch (Exception) { }
                try { if (ws.State == WebSocketState.Open) await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None); } catch (Exception) { }
            }
        }

        private bool OnPacket(string packet)
        {
            if (packet == "3") { pingSentAt = DateTime.MaxValue; return true; }
            if (packet == "2") { SendRaw("3"); return true; }
            if (packet == "1" || packet.StartsWith("41")) return false;
            if (packet.StartsWith("40"))
            {
                Open = true;
                SendRaw("40" + new JsonObject { ["sid"] = Sid }.ToJsonString());
                return true;
            }
            if (packet.StartsWith("42"))
            {
                JsonNode args;
                try { args = JsonNode.Parse(packet.Substring(2)); }
                catch (JsonException) { return true; }
                if (args is JsonArray a && a.Count > 1 && a[1] is JsonObject req)
                    hub.Request(this, req);
            }
            return true;
        }

        private async Task WriteLoop(CancellationToken ct)
        {
            try
            {
                while (await outbox.Reader.WaitToReadAsync(ct))
                    while (outbox.Reader.TryRead(out string text))
                        await ws.SendAsync(Encoding.UTF8.GetBytes(text), WebSocketMessageType.Text, true, ct);
            }
            catch (Exception) { }
        }

        private async Task PingLoop(CancellationToken ct)
        {
            try
            {
                DateTime nextPing = DateTime.UtcNow.AddMilliseconds(PingInterval);
                DateTime nextHb = DateTime.UtcNow.AddSeconds(hub.Options.HeartbeatSeconds);
                while (!ct.IsCancellationRequested)
                {
                    await Task.Delay(250, ct);
                    DateTime now = DateTime.UtcNow;
                    if (now >= nextPing)
                    {
                        SendRaw("2");
                        if (pingSentAt == DateTime.MaxValue) pingSentAt = now;
                        nextPing = now.AddMilliseconds(PingInterval);
                    }
                    if (pingSentAt != DateTime.MaxValue && (now - pingSentAt).TotalMilliseconds > PingTimeout)
                    {
                        ws.Abort();
                        return;
                    }
                    if (hub.Options.HeartbeatSeconds > 0 && Open && now >= nextHb)
                    {
                        Send(Hub.Message("hb", new JsonObject()));
                        nextHb = now.AddSeconds(hub.Options.HeartbeatSeconds);
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
