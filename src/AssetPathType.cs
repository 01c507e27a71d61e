/// <summary>
/// Names where asset files live; only the persistent data folder is defined.
/// </summary>
public enum AssetPathType
{
	PersistentDataPath,
}
