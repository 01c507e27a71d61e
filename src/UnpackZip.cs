/// <summary>
/// Declares a class with no members, so instances carry no state or behavior.
/// </summary>
public class UnpackZip
{
}
