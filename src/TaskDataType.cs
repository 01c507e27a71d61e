/// <summary>
/// Task data states; Started is zero, so it is the default value.
/// </summary>
public enum TaskDataType
{
    Started = 0,
    UnStart = 1,
    Ended = 2
}
