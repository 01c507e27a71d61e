/// <summary>
/// An enumeration of sort state types that declares no members.
/// </summary>
public enum SortStateType
{

}
