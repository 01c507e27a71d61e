/// <summary>
/// Declares no members; a default FlagType holds the value 0.
/// </summary>
public enum FlagType
{

}
