/// <summary>
/// Declares an empty class that carries no members at all.
/// </summary>
public class PreviewPlayer
{
}
