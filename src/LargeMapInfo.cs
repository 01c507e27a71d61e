/// <summary>
/// 大地图上的一个地点
/// </summary>
public class LargeMapInfo
{
	/// <summary>
	/// Every property falls back to 0, an empty name or locked when no config row was given.
	/// </summary>
	protected BigMapRef refData;

	public LargeMapInfo(BigMapRef _refData)
	{
		refData = _refData;
	}

	public int MapID
	{
		get { return refData == null ? 0 : refData.id; }
	}

	public string MapName
	{
		get { return refData == null ? string.Empty : refData.name; }
	}

	public int TargetScene
	{
		get { return refData == null ? 0 : refData.targetScene; }
	}

	/// <summary>传送花费</summary>
	public int CeleportCast
	{
		get { return refData == null ? 0 : refData.cost; }
	}

	/// <summary>主角等级达到解锁等级</summary>
	public bool HadUnLock
	{
		// Compares the main player's current level with the row's level, so the result is worked
		// out on each read and never stored.
		get { return refData != null && GameCenter.mainPlayerMng.MainPlayerInfo.Level >= refData.level; }
	}
}
