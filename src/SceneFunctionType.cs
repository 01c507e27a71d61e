/// <summary>
/// An enum that declares no values.
/// </summary>
public enum SceneFunctionType
{

}
