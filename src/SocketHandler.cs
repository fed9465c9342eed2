/*
 * Keeps a Socket.IO (Engine.IO 4) connection over a plain WebSocket. Create starts a background
 * task that connects, answers the handshake and pings, and queues event payloads. Update, on the
 * main thread, picks up the connected flag and the queue, raises OnSocketResponse for each
 * payload, and sends an hb heartbeat every HeartBeatTime seconds. It reconnects after
 * MissedPongLimit beats in a row pass without something setting isPongReceived. SendData wraps a
 * payload as a req event.
 */
using System;
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SocketHandler : MonoBehaviour
{
    public static SocketHandler Inst;
    public static event Action<JSONObject> OnSocketResponse;

    internal SocketState _socketState = SocketState.None;
    internal bool isPongReceived;
    [SerializeField] private float HeartBeatTime = 5f;
    [SerializeField] private int MissedPongLimit = 3;

    private ClientWebSocket socket;
    /// <summary>
    /// receivedQueue and connected carry results from the receive task to the main thread, where
    /// listeners and scene loading run.
    /// </summary>
    private readonly ConcurrentQueue<JSONObject> receivedQueue = new ConcurrentQueue<JSONObject>();
    /// <summary>
    /// Allows one send at a time, since ClientWebSocket allows only one outstanding SendAsync. Both
    /// the receive task's replies and SendData go through Send.
    /// </summary>
    private readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);
    private volatile bool connected;
    private DateTime nextHeartBeat;
    private int missedPong;

    private void Awake()
    {
        Inst = this;
    }

    void Start()
    {
        // WebSocket mode: the URL is set in the Inspector, nothing else calls Create
        if (!string.IsNullOrEmpty(Casino_Config.Inst.SocketServerURL))
            Create();
    }

    internal void Create()
    {
        // Aborts any earlier socket first, so its receive loop fails out and stops feeding the
        // queue.
        Close();
        _socketState = SocketState.Connecting;
        socket = new ClientWebSocket();
        // The loop keeps its own reference, so it goes on using its socket even after the field is
        // replaced or nulled.
        ClientWebSocket ws = socket;
        string url = Casino_Config.Inst.SocketServerURL;
        Debug.Log("Socket connect : " + url);
        Task.Run(() => ReceiveLoop(ws, url));
    }

    private async Task ReceiveLoop(ClientWebSocket ws, string url)
    {
        try
        {
            await ws.ConnectAsync(new Uri(url), CancellationToken.None);
            byte[] buffer = new byte[64 * 1024];
            StringBuilder message = new StringBuilder();
            while (ws.State == WebSocketState.Open)
            {
                WebSocketReceiveResult result = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                if (result.MessageType == WebSocketMessageType.Close)
                    break;
                message.Append(Encoding.UTF8.GetString(buffer, 0, result.Count));
                // Frames are appended until EndOfMessage, so a packet longer than the 64 KB buffer
                // is rebuilt whole before it is read.
                if (!result.EndOfMessage)
                    continue;
                string packet = message.ToString();
                message.Clear();

                // 0 is the open handshake, answered with 40 to join the default namespace. 40
                // confirms that join, 2 is a ping answered with pong 3, and 42 is an event
                // carrying a JSON array of the event name followed by its payload.
                if (packet.StartsWith("0"))
                    await Send(ws, "40");
                else if (packet.StartsWith("40"))
                    connected = true;
                else if (packet == "2")
                    await Send(ws, "3");
                else if (packet.StartsWith("42"))
                {
                    JSONObject args = new JSONObject(packet.Substring(2));
                    // Only the payload, the array's second element, is queued. The event name is
                    // dropped, and an event without a payload is ignored.
                    if (args.Count > 1)
                        receivedQueue.Enqueue(args[1]);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure, including the abort by Close, ends the loop with a log line; no
            // reconnect starts from here.
            Debug.Log("Socket error : " + ex.Message);
        }
    }

    private async Task Send(ClientWebSocket ws, string text)
    {
        await sendLock.WaitAsync();
        try
        {
            if (ws.State == WebSocketState.Open)
                await ws.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(text)), WebSocketMessageType.Text, true, CancellationToken.None);
        }
        catch (Exception ex)
        {
            Debug.Log("Socket send error : " + ex.Message);
        }
        finally
        {
            sendLock.Release();
        }
    }

    internal void SendData(JSONObject packet)
    {
        Debug.Log("Send : " + packet);
        if (socket == null || socket.State != WebSocketState.Open)
        {
            Debug.Log("Socket not connected");
            return;
        }
        // A heartbeat {"en":"hb","data":{}} goes out as 42["req",{"en":"hb","data":{}}]. The send
        // is not awaited, so its errors are only logged inside Send.
        _ = Send(socket, "42[\"req\"," + packet + "]");
    }

    private void Update()
    {
        if (connected)
        {
            // The flag is consumed once per connection. The state becomes Running, the counters
            // restart and the first beat is due HeartBeatTime seconds later. From build index 0,
            // the Login scene is loaded.
            connected = false;
            _socketState = SocketState.Running;
            isPongReceived = true;
            missedPong = 0;
            nextHeartBeat = DateTime.UtcNow.AddSeconds(HeartBeatTime);
            if (SceneManager.GetActiveScene().buildIndex == 0)
                SceneManager.LoadScene("Login");
        }
        JSONObject packet;
        // All payloads queued since the last frame are delivered now, in arrival order.
        while (receivedQueue.TryDequeue(out packet))
        {
            Debug.Log("Receive : " + packet);
            if (OnSocketResponse != null)
                OnSocketResponse(packet);
        }
        HeartBeat();
    }

    private void HeartBeat()
    {
        if (_socketState != SocketState.Running || DateTime.UtcNow < nextHeartBeat)
            return;
        nextHeartBeat = DateTime.UtcNow.AddSeconds(HeartBeatTime);
        // A beat with no pong since the previous beat counts as missed, and any pong resets the
        // count. With 5 s and 3, the third unanswered beat in a row, 15 s after the first, starts
        // a new connection.
        missedPong = isPongReceived ? 0 : missedPong + 1;
        if (missedPong >= MissedPongLimit)
        {
            Debug.Log("No pong from the server : connecting again");
            // Create sets the state to Connecting, which stops heartbeats until the new
            // connection's 40 arrives.
            Create();
            return;
        }
        isPongReceived = false;
        JSONObject O = new JSONObject();
        O.AddField("en", "hb");
        O.AddField("data", new JSONObject());
        SendData(O);
    }

    private void Close()
    {
        if (socket == null)
            return;
        try
        {
            // Abort drops the connection at once without a close handshake; any error from it is
            // ignored.
            socket.Abort();
        }
        catch (Exception) { }
        socket = null;
    }

    private void OnDestroy()
    {
        Close();
    }
}
