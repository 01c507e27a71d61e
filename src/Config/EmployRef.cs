using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/employ）
/// </summary>
public class EmployRef
{
	public int id;
	public int monsterId;
	public int employmentItem;
}

/// <summary>
/// 配置表（EmployRef 的行表）
/// </summary>
public class EmployRefTable : AssetTable
{
	public List<EmployRef> infoList = new List<EmployRef>();
}
