/// <summary>
/// Empty class; it declares no members.
/// </summary>
public class CreatePlayer
{
}
