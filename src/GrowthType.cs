/// <summary>
/// An enum with no declared members, so only the default value 0 exists.
/// </summary>
public enum GrowthType
{

}
