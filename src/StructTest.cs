/// <summary>
/// An empty class that declares no members or logic.
/// </summary>
public class StructTest
{
}
