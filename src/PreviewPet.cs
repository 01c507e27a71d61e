/// <summary>
/// Declares an empty class without any fields or methods.
/// </summary>
public class PreviewPet
{
}
