using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/buyGold）
/// </summary>
public class BuyGoldRef
{
	public int id;
}

/// <summary>
/// 配置表（BuyGoldRef 的行表）
/// </summary>
public class BuyGoldRefTable : AssetTable
{
	public List<BuyGoldRef> infoList = new List<BuyGoldRef>();
}
