/// <summary>
/// An enumeration of system sounds that declares no members.
/// </summary>
public enum SystemSound
{

}
