/*
 * A camp relation row whose InitData must run after compareList is filled, building a two-level
 * lookup by scene type and target camp that GetCompareRelation reads; RelationRefTable lists the
 * rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RelationRef
{
	public int camp1;
	public List<RelationCompareRef> compareList = new List<RelationCompareRef>();

	/// <summary>
	/// Stays empty until InitData runs, so every GetCompareRelation call before that returns null.
	/// </summary>
	Dictionary<SceneType, Dictionary<int, RelationCompareRef>> compareDic = new Dictionary<SceneType, Dictionary<int, RelationCompareRef>>();

	/// <summary>
	/// 载入后调用：按场景类型和对方阵营索引 compareList。
	/// </summary>
	public void InitData()
	{
		compareDic.Clear();
		for (int i = 0; i < compareList.Count; i++)
		{
			RelationCompareRef c = compareList[i];
			if (!compareDic.ContainsKey(c.sceneType))
				compareDic[c.sceneType] = new Dictionary<int, RelationCompareRef>();
			// A later entry with the same sceneType and camp2 overwrites the earlier one.
			compareDic[c.sceneType][c.camp2] = c;
		}
	}

	/// <summary>
	/// 本阵营（camp1）在某类场景中对目标阵营的关系，没有配置则返回 null。
	/// </summary>
	public RelationCompareRef GetCompareRelation(SceneType _sceneType, int _selfCamp, int _targetCamp)
	{
		Dictionary<int, RelationCompareRef> dic;
		RelationCompareRef c;
		// A self camp other than camp1 gives null, as does a scene type with no entries.
		if (_selfCamp != camp1 || !compareDic.TryGetValue(_sceneType, out dic))
			return null;
		return dic.TryGetValue(_targetCamp, out c) ? c : null;
	}
}

/// <summary>
/// 配置表（RelationRef 的行表）
/// </summary>
public class RelationRefTable : AssetTable
{
	public List<RelationRef> infoList = new List<RelationRef>();
}
