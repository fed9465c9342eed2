/// <summary>
/// Names of sound effects; ButtonClick is the only one.
/// </summary>
public enum Enum_Sound
{
    ButtonClick
}
