/// <summary>
/// How Casino_Config connects: straight to a socket URL, or through an address in its server list.
/// </summary>
public enum ConnectionType
{
    WebSocket,
    ChooseServer
}
