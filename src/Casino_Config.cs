/*
 * Chooses a base server URL from the inspector setting and turns the app version into a number. It
 * then asks that server which socket host to use. Awake sets BaseURL, the connection mode and
 * Version. Start creates a default ServerConfig and runs CheckHTTPCall. For the "ChooseServer"
 * mode, CheckHTTPCall requests a platform-specific query, reads the JSON reply, replaces BaseURL,
 * builds SocketServerURL and asks SocketHandler to create the connection. Other classes read the
 * static Inst, BaseURL, SocketServerURL and trim_char_arry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Net.NetworkInformation;

public class ServerConfig
{
    public float AV;
    public float IV;
    public bool AFDNV;
    public bool IFDNV;
    public bool m_Mode;
    public string m_Msg;
    public int removeAfter;

    /// <summary>
    /// Sets every field to zero, false or an empty string, so a fresh instance holds no nulls.
    /// </summary>
    public ServerConfig()
    {
        AV = 0;
        IV = 0;
        AFDNV = false;
        IFDNV = false;
        m_Mode = false;
        m_Msg = "";
        removeAfter = 0;
    }
}
public class Casino_Config : MonoBehaviour
{
    public static Casino_Config Inst;
    [SerializeField] private ServerType _serverType;
    [SerializeField] private ConnectionType _connectionType;
    internal ServerConfig _serverConfig;
    [SerializeField] internal float Version;

    string connectionTyp = "";
    internal string BaseURL = "";
    internal string S3URL = "";
    [SerializeField] internal string SocketServerURL= "";
    /// <summary>
    /// Other classes pass this to Trim to strip the double quotes that JSONObject.ToString keeps
    /// around string values.
    /// </summary>
    internal char[] trim_char_arry = { '"' };
    internal string[] allServer = {
         "https://api.server.example/",
         "http://203.0.113.10:3000/",
         "http://203.0.113.11:3000/"

    }; 
    private void Awake()
    {
        Inst = this;
        
        // The enum value is used as an index into allServer, so the enum order must match the
        // array order; a value past the end throws.
        BaseURL = allServer[(int)_serverType];
        if (_connectionType.Equals(ConnectionType.WebSocket))
        {
            connectionTyp = "WebSocket";
        }
        else
        {
            connectionTyp = "ChooseServer";
        }
        string ver = Application.version.ToString();
        // For "1.2.3" the first dot is at 1 and the second at 3, so ver becomes "1.2". With fewer
        // than two dots, IndexOf returns -1 and the string is left whole.
        int secondDot = ver.IndexOf('.', ver.IndexOf('.') + 1);
        if (secondDot > 0) ver = ver.Substring(0, secondDot);
        float parsedVersion;
        // Parsing with the invariant culture reads "1.2" the same in every locale; if parsing
        // fails, Version keeps its inspector value.
        if (float.TryParse(ver, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out parsedVersion))
        {
            Version = parsedVersion;
        }
    }


    // Start is called before the first frame update
    void Start()
    {
       _serverConfig = new ServerConfig();
       StartCoroutine(CheckHTTPCall());
    }

    internal IEnumerator CheckHTTPCall()
    {
        while (true)
        {
            // The network is polled only while connectionTyp is empty; otherwise the loop exits on
            // its first pass.
            if (string.IsNullOrEmpty(connectionTyp))
            {
                if (!NetworkCheck.IsInternetConnection())
                {
                    yield return new WaitForSecondsRealtime(0.1f);
                }
                else
                {
                    break;
                }
            }
            else
            {
                break;
            }
            
        }

        if (connectionTyp.Equals("ChooseServer"))
        {
            string BASE_URL = "";
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                    // Only the iOS request carries the version number.
                    BASE_URL = BaseURL+ "chooseServer?det=ios&version=" +Version;
                    break;
                case RuntimePlatform.Android:
                    BASE_URL = BaseURL+ "chooseServer?det=android";
                    break;
                default:
                    BASE_URL = BaseURL+ "chooseServer?det=android";
                    break;
            }

            Debug.Log("bas url_____" + BASE_URL);

            WWW www = new WWW(BASE_URL);
            yield return www;
            if (www.error != null)
            {
                // On a request error, a new run of this coroutine starts at once and the current
                // run ends.
                StartCoroutine(CheckHTTPCall());
            }
            else
            {
                
                JSONObject data = new JSONObject(www.text);
                Debug.Log("config ___data_____" + data);
                string hostt = data.GetField("SOCKET_URL").GetField("host").ToString().Trim('"');

                string portt = data.GetField("SOCKET_URL").GetField("port").ToString().Trim('"');

                BaseURL = data.GetField("config").GetField("BASE_URL").ToString().Trim('"');

                 SocketServerURL = "ws://" + hostt + ":" + portt + "/socket.io/?EIO=4&transport=websocket"; 

                Debug.Log("URL :" + SocketServerURL);

                // Runs only after SocketServerURL is set, so the socket is created from the
                // server's reply.
                SocketHandler.Inst.Create();
            }
        }
    }
}
