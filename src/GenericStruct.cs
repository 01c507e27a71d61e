/// <summary>
/// An empty generic struct with no fields or methods.
/// </summary>
public struct GenericStruct<T>
{
}
