using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/activities）
/// </summary>
public class ActivitiesRef
{
	public int id;
	public string name = string.Empty;			//活动名
	/// <summary>
	/// This is a list, so one activity can belong to more than one page.
	/// </summary>
	public List<int> type = new List<int>();	//所属分页（DailyEventHelperInfo.Type）
	public int openLv;							//开放等级，0 为不限
	public int camp;							//阵营，0 为不限
	public int sysId;							//所属功能（FunctionType），0 为不限
}

/// <summary>
/// 配置表（ActivitiesRef 的行表）
/// </summary>
public class ActivitiesRefTable : AssetTable
{
	public List<ActivitiesRef> infoList = new List<ActivitiesRef>();
}
