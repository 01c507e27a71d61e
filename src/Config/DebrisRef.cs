using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/debrisConfig）
/// </summary>
public class DebrisRef
{
	public int debrisId;
	public int debrisItemId;
	public int targetItemId;
}

/// <summary>
/// 配置表（DebrisRef 的行表）
/// </summary>
public class DebrisRefTable : AssetTable
{
	public List<DebrisRef> infoList = new List<DebrisRef>();
}
