/// <summary>
/// 坐骑装备位置（MountData.eqQualityList 的下标）
/// </summary>
public enum MountEqPosition
{
	SADDLE = 0,		//马鞍
	HORSESHOE = 1,	//马蹄
	HEAD = 2,		//马头套
	ARMOR = 3,		//装甲
	REINS = 4,		//缰绳
	FOOT = 5,		//马脚
}
