/// <summary>
/// An enum with no members, so its only value is zero.
/// </summary>
public enum NPCType
{

}
