/// <summary>
/// Base of the config tables (XxxRefTable): each holds the rows of one file in its infoList.
/// </summary>
public class AssetTable
{
}
