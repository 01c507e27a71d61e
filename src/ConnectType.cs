/// <summary>
/// Connection kinds; this enum declares no members.
/// </summary>
public enum ConnectType
{

}
