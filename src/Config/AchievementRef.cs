using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/achievement）
/// </summary>
public class AchievementRef
{
	/// <summary>
	/// Other rows point here through preAchieve, so changing an id breaks their prerequisite link.
	/// </summary>
	public int id;
	public string name = string.Empty;	//成就名
	public string des = string.Empty;	//描述
	public int type;					//成就分类（AchieveTotalInfo.Type）
	public int targetType;				//目标类型（服务端 achieve.sort）
	public int targetNum;				//目标数量
	public int preAchieve;				//前置成就ID，0 为没有
	public int exp;						//完成后获得的成就经验
}

/// <summary>
/// 配置表（AchievementRef 的行表）
/// </summary>
public class AchievementRefTable : AssetTable
{
	public List<AchievementRef> infoList = new List<AchievementRef>();
}
