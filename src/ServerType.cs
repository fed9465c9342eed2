/// <summary>
/// Selectable servers; each value indexes Casino_Config's allServer array.
/// </summary>
public enum ServerType
{
    Live,
    Server_1,
    Server_2
}
