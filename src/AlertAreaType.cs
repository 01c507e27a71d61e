/// <summary>
/// An enum that declares no members; it can only hold cast values.
/// </summary>
public enum AlertAreaType
{

}
