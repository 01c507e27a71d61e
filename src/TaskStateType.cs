/// <summary>
/// Task states where None and Waiting share UnTake's value of zero.
/// </summary>
public enum TaskStateType
{
    UnTake = 0,
    Process = 1,
    Finished = 2,
    None = UnTake, Waiting = UnTake
}
