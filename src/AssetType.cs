/// <summary>
/// Asset kind enum that declares no members, so it has no named values.
/// </summary>
public enum AssetType
{

}
