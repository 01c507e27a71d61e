using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/filiationLevel）：一条羁绊的各级升级条件
/// </summary>
public class FiliationLevelRef
{
	public int filiationId;
	public List<FiliationLevelStepRef> stepList = new List<FiliationLevelStepRef>();

	Dictionary<int, FiliationLevelStepRef> stepByLevel = new Dictionary<int, FiliationLevelStepRef>();

	/// <summary>Indexes stepList by level; a later step of the same level wins.</summary>
	public void InitData()
	{
		stepByLevel.Clear();
		for (int i = 0; i < stepList.Count; i++)
			stepByLevel[stepList[i].level] = stepList[i];
	}

	public FiliationLevelStepRef GetFiliationLevelStepRef(int _level)
	{
		FiliationLevelStepRef step;
		return stepByLevel.TryGetValue(_level, out step) ? step : null;
	}
}

/// <summary>
/// 配置表（FiliationLevelRef 的行表）
/// </summary>
public class FiliationLevelRefTable : AssetTable
{
	public List<FiliationLevelRef> infoList = new List<FiliationLevelRef>();
}
