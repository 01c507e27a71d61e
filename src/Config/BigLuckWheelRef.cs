using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/luckWheel）
/// </summary>
public class BigLuckWheelRef
{
	public int id;
	public int wheelType;
}

/// <summary>
/// 配置表（BigLuckWheelRef 的行表）
/// </summary>
public class BigLuckWheelRefTable : AssetTable
{
	public List<BigLuckWheelRef> infoList = new List<BigLuckWheelRef>();
}
