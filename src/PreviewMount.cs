/// <summary>
/// Declares an empty class holding no fields or methods.
/// </summary>
public class PreviewMount
{
}
