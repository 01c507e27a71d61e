/// <summary>
/// Buff control sort enum that declares no members.
/// </summary>
public enum BuffControlSortType
{

}
