using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/HeroDekaron）：一个英雄试炼关卡的各难度
/// </summary>
public class HeroDekaron
{
	public int id;
	public List<HeroDekaronRef> stepList = new List<HeroDekaronRef>();

	Dictionary<int, HeroDekaronRef> stepByLevel = new Dictionary<int, HeroDekaronRef>();

	/// <summary>Indexes stepList by level; a later step of the same level wins.</summary>
	public void InitData()
	{
		stepByLevel.Clear();
		for (int i = 0; i < stepList.Count; i++)
			stepByLevel[stepList[i].level] = stepList[i];
	}

	public HeroDekaronRef GetTrialsDiffStepRef(int _level)
	{
		HeroDekaronRef step;
		return stepByLevel.TryGetValue(_level, out step) ? step : null;
	}
}

/// <summary>
/// 配置表（HeroDekaron 的行表）
/// </summary>
public class HeroDekaronRefTable : AssetTable
{
	public List<HeroDekaron> infoList = new List<HeroDekaron>();
}
