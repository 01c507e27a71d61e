/// <summary>
/// A class that declares no fields, properties or methods.
/// </summary>
public class Model
{
}
