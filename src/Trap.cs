/// <summary>
/// Declares Trap as a SmartActor subclass that adds no members of its own.
/// </summary>
public class Trap : SmartActor
{
}
