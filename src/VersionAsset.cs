/// <summary>
/// Holds one asset entry's raw source string, subdirectory, name, size, md5 value and action type.
/// </summary>
public class VersionAsset
{
	public enum ActionType
	{
		NONE,
		ADD,
		DELETE,
		UPDATE
	}

	public string originStr = string.Empty;

	public string subDir = string.Empty;

	public string assetName = string.Empty;

	public int assetSize;

	public string md5Value = string.Empty;

	public VersionAsset.ActionType actionType;
}
