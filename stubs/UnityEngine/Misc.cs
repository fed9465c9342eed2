// Stand-in for the Unity engine: input, camera, 2D picking, PlayerPrefs, textures, audio, animation, video, WWW, Application.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Input comes from the internal Press and Type calls rather than from devices, and Advance
    /// must run once per frame to move a click from down to up to released and to serve the next
    /// queued typed character.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }

    public static class Input
    {
        static readonly bool[] down = new bool[3], up = new bool[3], held = new bool[3];
        static int phase, button;
        internal static Collider2D hit;
        static readonly Queue<char> typed = new Queue<char>();
        static char? key;

        public static Vector3 mousePosition { get; private set; }
        /// <summary>
        /// Holds at most one character per frame, taken in order from the Type queue, while Unity
        /// returns every character typed that frame.
        /// </summary>
        public static string inputString { get { return key.HasValue ? key.Value.ToString() : ""; } }

        public static bool GetMouseButtonDown(int b) { return b >= 0 && b < 3 && down[b]; }
        public static bool GetMouseButtonUp(int b) { return b >= 0 && b < 3 && up[b]; }
        public static bool GetMouseButton(int b) { return b >= 0 && b < 3 && held[b]; }
        /// <summary>
        /// Keyboard keys read only the current typed character, so GetKey never reports a key held
        /// across frames as Unity does, and LeftShift reads true for any uppercase character.
        /// </summary>
        public static bool GetKey(KeyCode k) { return k >= KeyCode.Mouse0 && k <= KeyCode.Mouse2 ? held[k - KeyCode.Mouse0] : KeyIs(k); }
        public static bool GetKeyDown(KeyCode k) { return k >= KeyCode.Mouse0 && k <= KeyCode.Mouse2 ? down[k - KeyCode.Mouse0] : KeyIs(k); }

        static bool KeyIs(KeyCode k)
        {
            if (!key.HasValue) return false;
            char c = key.Value;
            if (k == KeyCode.LeftShift) return char.IsUpper(c);
            if (c == '\n' || c == '\r') return k == KeyCode.Return;
            return (int)k == char.ToLowerInvariant(c);
        }

        internal static void Press(int b, Collider2D col)
        {
            Array.Clear(down); Array.Clear(up); Array.Clear(held);
            button = b;
            down[b] = held[b] = true;
            hit = col;
            phase = 1;
            if (col != null) mousePosition = col.transform.position;
        }

        internal static void Type(string text)
        {
            foreach (char c in text) typed.Enqueue(c);
            if (!key.HasValue && typed.Count > 0) key = typed.Dequeue();
        }

        internal static void Advance()
        {
            if (phase == 1) { down[button] = held[button] = false; up[button] = true; hit = null; phase = 2; }
            else if (phase == 2) { up[button] = false; phase = 0; }
            key = typed.Count > 0 ? typed.Dequeue() : (char?)null;
        }

        internal static void Clear()
        {
            Array.Clear(down); Array.Clear(up); Array.Clear(held);
            phase = 0; hit = null; typed.Clear(); key = null;
            mousePosition = Vector3.zero;
        }
    }

    public class Camera : Behaviour
    {
        static Camera mainCamera;
        /// <summary>
        /// Creates a camera tagged MainCamera on first use, where Unity returns null when no such
        /// camera exists.
        /// </summary>
        public static Camera main
        {
            get
            {
                if (mainCamera == null)
                {
                    var g = new GameObject("Main Camera", true) { tag = "MainCamera" };
                    mainCamera = g.AddComponent<Camera>();
                }
                return mainCamera;
            }
        }
        /// <summary>
        /// Returns the position unchanged, unlike Unity, which maps screen pixels into world space.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }

    public struct RaycastHit2D
    {
        Collider2D col;
        Vector2 at;
        internal RaycastHit2D(Collider2D c) { col = c; at = c != null ? (Vector2)c.transform.position : Vector2.zero; }
        public Collider2D collider { get { return col == null ? null : col; } }
        public Transform transform { get { return col == null ? null : col.transform; } }
        public Vector2 point { get { return at; } }
        public static implicit operator bool(RaycastHit2D h) { return h.collider != null; }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Ignores origin and direction and returns the collider given to the latest Input.Press
        /// until the next Advance, unlike Unity, which casts against the scene.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return new RaycastHit2D(Input.hit); }
    }

    /// <summary>
    /// Values live in PlayerPrefs.json under the data folder, and every set or delete rewrites that
    /// file, while Unity writes at Save or quit.
    /// </summary>
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, string> s { get; set; } = new Dictionary<string, string>();
            public Dictionary<string, int> i { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> f { get; set; } = new Dictionary<string, float>();
        }

        static Store store;
        static string loadedFrom;
        static readonly object gate = new object();

        static string FilePath { get { return Path.Combine(StandIn.DataPath, "PlayerPrefs.json"); } }

        static Store Data
        {
            get
            {
                string p = FilePath;
                if (store == null || loadedFrom != p)
                {
                    store = File.Exists(p) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(p)) ?? new Store() : new Store();
                    loadedFrom = p;
                }
                return store;
            }
        }

        static void Write()
        {
            File.WriteAllText(Path.Combine(StandIn.DataDir(), "PlayerPrefs.json"), JsonSerializer.Serialize(store));
        }

        static void Remove(string key) { var d = Data; d.s.Remove(key); d.i.Remove(key); d.f.Remove(key); }

        public static void SetString(string key, string value) { lock (gate) { Remove(key); Data.s[key] = value ?? ""; Write(); } }
        public static void SetInt(string key, int value) { lock (gate) { Remove(key); Data.i[key] = value; Write(); } }
        public static void SetFloat(string key, float value) { lock (gate) { Remove(key); Data.f[key] = value; Write(); } }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { lock (gate) return Data.s.TryGetValue(key, out var v) ? v : defaultValue; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { lock (gate) return Data.i.TryGetValue(key, out var v) ? v : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { lock (gate) return Data.f.TryGetValue(key, out var v) ? v : defaultValue; }
        public static bool HasKey(string key) { lock (gate) { var d = Data; return d.s.ContainsKey(key) || d.i.ContainsKey(key) || d.f.ContainsKey(key); } }
        public static void DeleteKey(string key) { lock (gate) { _ = Data; Remove(key); Write(); } }
        public static void DeleteAll() { lock (gate) { _ = Data; store = new Store(); Write(); } }
        public static void Save() { lock (gate) { _ = Data; Write(); } }
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        Color32[] pixels;

        Texture2D() : this(1, 1) { }
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color32[width * height];
        }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var r = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                {
                    if (x + i >= width || y + j >= height) throw new ArgumentException("Texture rectangle is out of bounds");
                    r[j * blockWidth + i] = pixels[(y + j) * width + x + i];
                }
            return r;
        }

        public void SetPixels(Color[] colors)
        {
            if (colors.Length < pixels.Length) throw new ArgumentException("Array size must be at least width*height");
            for (int k = 0; k < pixels.Length; k++) pixels[k] = colors[k];
        }

        public void SetPixels32(Color32[] colors)
        {
            if (colors.Length < pixels.Length) throw new ArgumentException("Array size must be at least width*height");
            Array.Copy(colors, pixels, pixels.Length);
        }

        public void Apply() { }

        // RGBA 8-bit PNG; Unity's row 0 is the bottom row, PNG starts at the top.
        public byte[] EncodeToPNG()
        {
            var raw = new byte[height * (1 + width * 4)];
            int o = 0;
            for (int row = height - 1; row >= 0; row--)
            {
                raw[o++] = 0;
                for (int col = 0; col < width; col++)
                {
                    Color32 c = pixels[row * width + col];
                    raw[o++] = c.r; raw[o++] = c.g; raw[o++] = c.b; raw[o++] = c.a;
                }
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(raw, 0, raw.Length);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var ihdr = new byte[13];
            BigEndian(ihdr, 0, (uint)width);
            BigEndian(ihdr, 4, (uint)height);
            ihdr[8] = 8; ihdr[9] = 6;
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void BigEndian(byte[] b, int at, uint v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var head = new byte[8];
            BigEndian(head, 0, (uint)data.Length);
            for (int k = 0; k < 4; k++) head[4 + k] = (byte)type[k];
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int k = 4; k < 8; k++) crc = Crc(crc, head[k]);
            foreach (byte b in data) crc = Crc(crc, b);
            var tail = new byte[4];
            BigEndian(tail, 0, crc ^ 0xFFFFFFFF);
            s.Write(tail, 0, 4);
        }

        static uint Crc(uint crc, byte b)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            return crc;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Only sets a flag: no sound plays, and isPlaying stays true until Stop, while in Unity it
        /// turns false when a non-looping clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) { return state == name; }
    }

    public class Animator : Behaviour
    {
        string state;
        public void Play(string stateName) { state = stateName; }
        public void Play(string stateName, int layer, float normalizedTime) { state = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { state = state }; }
    }

    public sealed class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient http = new HttpClient();
        readonly Task task;
        byte[] body;
        string failure;

        public WWW(string url)
        {
            this.url = url;
            task = Task.Run(async () =>
            {
                try
                {
                    using var response = await http.GetAsync(url);
                    body = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
                catch (Exception e) { failure = e.Message; body = new byte[0]; }
            });
        }

        public string url { get; }
        public bool isDone { get { return task.IsCompleted; } }
        public override bool keepWaiting { get { return !isDone; } }
        public string error { get { return isDone ? failure : null; } }
        public byte[] bytes { get { return isDone ? body : new byte[0]; } }
        public string text { get { return isDone ? System.Text.Encoding.UTF8.GetString(body) : ""; } }
        public void Dispose() { }
    }

    public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string version { get { return StandIn.Version; } }
        /// <summary>
        /// The platform and reachability are fixed here, OpenURL only logs and Quit only sets a
        /// flag, unlike Unity.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static string dataPath { get { return StandIn.GameDataPath; } }
        public static string persistentDataPath { get { return StandIn.DataDir(); } }
        public static string temporaryCachePath { get { return Directory.CreateDirectory(Path.Combine(StandIn.DataDir(), "Temp")).FullName; } }
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
        public static void Quit() { StandIn.QuitRequested = true; }
    }

    public static class Screen
    {
        public static bool fullScreen { get; set; }
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
