/// <summary>
/// Four states; None has value zero, so it is the default.
/// </summary>
public enum SocketState
{
    None,
    Connecting,
    Running,
    Close
}
