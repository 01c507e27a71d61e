/// <summary>
/// Client show enum that declares no members.
/// </summary>
public enum ClientShowType
{

}
