using System.Collections.Generic;

/// <summary>
/// 英雄试炼的一个难度（HeroDekaron.stepList 的一项）
/// </summary>
public class HeroDekaronRef
{
	public int level;
	public int sceneId;
	/// <summary>heroList[0] 是主BOSS</summary>
	public List<HeroDekaronProp> heroList = new List<HeroDekaronProp>();
	public List<HeroDekaronProp> fettersList = new List<HeroDekaronProp>();
}

/// <summary>
/// 试炼中的一个怪物及其奖励物品
/// </summary>
public class HeroDekaronProp
{
	public int monsterid;
	public int awardid;
}
