using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/MasteryGrow）：一项随从专精的各级成长
/// </summary>
public class HeroMasteryGrowRef
{
	public int id;
	public List<HeroMasteryGrowStepRef> stepList = new List<HeroMasteryGrowStepRef>();

	Dictionary<int, HeroMasteryGrowStepRef> stepByLevel = new Dictionary<int, HeroMasteryGrowStepRef>();

	/// <summary>Indexes stepList by level; a later step of the same level wins.</summary>
	public void InitData()
	{
		stepByLevel.Clear();
		for (int i = 0; i < stepList.Count; i++)
			stepByLevel[stepList[i].level] = stepList[i];
	}

	public HeroMasteryGrowStepRef GetMasteryStepRef(int _level)
	{
		HeroMasteryGrowStepRef step;
		return stepByLevel.TryGetValue(_level, out step) ? step : null;
	}
}

/// <summary>
/// 配置表（HeroMasteryGrowRef 的行表）
/// </summary>
public class HeroMasteryGrowRefTable : AssetTable
{
	public List<HeroMasteryGrowRef> infoList = new List<HeroMasteryGrowRef>();
}
