/*
 * Builds one row of the relic upgrade view from an entry of a relic's property list.
 * CreateRelicProp instantiates the prefab under a parent, activates it and fills it through
 * SetDataOpen, which shows the value at the current level and, below max level, the next level's
 * value.
 */
using UnityEngine;

/// <summary>
/// 遗物升级界面的一条属性：当前等级的值与下一级的值
/// </summary>
public class RelicUpPropItem : MonoBehaviour
{
	public UILabel propName;
	public UILabel curValue;
	public UILabel nextValue;

	public static RelicUpPropItem CreateRelicProp(RelicInfo _info, Transform _parent, int _index)
	{
		GameObject go = Instantiate(exResources.GetPrefab(typeof(RelicUpPropItem)));
		go.transform.SetParent(_parent, false);
		go.SetActive(true);
		RelicUpPropItem item = go.GetComponent<RelicUpPropItem>();
		item.SetDataOpen(_info, _index);
		return item;
	}

	/// <summary>
	/// 值 = 基础 + 成长 × (等级 - 1)；满级时不显示下一级
	/// </summary>
	public void SetDataOpen(RelicInfo _info, int _index)
	{
		if (_info == null || _index >= _info.PropList.Count) return;
		RelicProp prop = _info.PropList[_index];
		// The level is raised to at least 1, so a level-0 relic shows the base value. For example,
		// base 10 and growth 5 at level 0 give current +10 and next +15.
		int lv = Mathf.Max(1, _info.ServerLv);
		if (propName != null) propName.text = ConfigMng.Instance.GetAttributeTypeName(prop.tag);
		if (curValue != null) curValue.text = "+" + (prop.baseValue + prop.growsValue * (lv - 1));
		if (nextValue != null)
		{
			nextValue.gameObject.SetActive(lv < _info.MaxLev);
			nextValue.text = "+" + (prop.baseValue + prop.growsValue * lv);
		}
	}
}
