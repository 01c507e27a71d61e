/// <summary>
/// Subclass of EntourageBase that adds no members or behavior of its own.
/// </summary>
public class OtherEntourage : EntourageBase
{
}
