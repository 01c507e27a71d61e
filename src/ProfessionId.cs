/// <summary>
/// 职业ID（MainPlayerInfo.Prof，PlayerCharConfig 的 id）
/// </summary>
public enum ProfessionId
{
	PROF_WARRIOR = 3,	//战士
	PROF_ARCHER = 6,	//骑士（第三职业）
	PROF_MAGIC = 9,		//法师
}
