/// <summary>
/// Declares no named members, so any value of this enum, the default 0 included, has no name.
/// </summary>
public enum RecastType
{

}
