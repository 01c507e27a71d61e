using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/EntourageTalk）：一个随从按对白类型分的对白
/// </summary>
public class EntourageTalkRef
{
	public int id;
	public List<EntourageTalkStepRef> stepList = new List<EntourageTalkStepRef>();

	Dictionary<EntourageTalkType, EntourageTalkStepRef> stepByType = new Dictionary<EntourageTalkType, EntourageTalkStepRef>();

	/// <summary>Indexes stepList by talkType; a later step of the same type wins.</summary>
	public void InitData()
	{
		stepByType.Clear();
		for (int i = 0; i < stepList.Count; i++)
			stepByType[stepList[i].talkType] = stepList[i];
	}

	public EntourageTalkStepRef GetEntourageTalkStepRef(EntourageTalkType _type)
	{
		EntourageTalkStepRef step;
		return stepByType.TryGetValue(_type, out step) ? step : null;
	}
}

/// <summary>
/// 配置表（EntourageTalkRef 的行表）
/// </summary>
public class EntourageTalkRefTable : AssetTable
{
	public List<EntourageTalkRef> infoList = new List<EntourageTalkRef>();
}
