using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/PopoConfig）
/// </summary>
public class BubbleRef
{
	public int id;
}

/// <summary>
/// 配置表（BubbleRef 的行表）
/// </summary>
public class BubbleRefTable : AssetTable
{
	public List<BubbleRef> infoList = new List<BubbleRef>();
}
