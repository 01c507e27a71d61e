/// <summary>
/// Buff display enum that declares no members.
/// </summary>
public enum BuffDisplayType
{

}
