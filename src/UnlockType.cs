/// <summary>
/// Unlock condition kinds, with NONE as the zero default.
/// </summary>
public enum UnlockType
{
    NONE = 0,
    ENTER = 1,
    LEVEL = 2,
    TASK = 3
}
