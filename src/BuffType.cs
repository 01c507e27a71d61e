/// <summary>
/// Buff type enum that declares no members.
/// </summary>
public enum BuffType
{

}
