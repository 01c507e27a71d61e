/// <summary>
/// A SmartActor subclass that adds no members of its own.
/// </summary>
public class Mount : SmartActor
{
}
