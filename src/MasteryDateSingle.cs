/*
 * One attribute row of a mastery entry. Both entry points resolve a MasteryProp and the levels to
 * show, then Fill writes value × level into the labels.
 */
using UnityEngine;

/// <summary>
/// 专精条目中的一条属性：属性名、当前等级的数值、下一级的数值
/// </summary>
public class MasteryDateSingle : MonoBehaviour
{
	public UILabel propName;
	public UILabel curValue;
	public UILabel nextValue;

	/// <summary>已获得的专精：第 _index 条属性在当前等级与下一级（满级时不显示）的数值</summary>
	public void MasterySingleData(MasteryInfo _info, int _index)
	{
		// An out-of-range index returns early and leaves the row as it was.
		if (_info.PropList == null || _index >= _info.PropList.Count) return;
		MasteryProp prop = _info.PropList[_index];
		// At max level the next level is -1, which hides the next-value label.
		Fill(prop, _info.MasteryLv, _info.LvEnoughMax ? -1 : _info.MasteryLv + 1);
	}

	/// <summary>未获得的专精：显示 1 级的数值</summary>
	public void MasterySingleDisData(MasteryConfigRef _ref, int _index)
	{
		if (_index >= _ref.propList.Count) return;
		Fill(_ref.propList[_index], 1, -1);
	}

	void Fill(MasteryProp _prop, int _lv, int _nextLv)
	{
		gameObject.SetActive(true);
		if (propName != null) propName.text = "[b]" + ConfigMng.Instance.GetAttributeTypeName((ActorPropertyTag)_prop.propType);
		// A value of 5 at level 3 shows "+15", and level 4 would show "+20".
		if (curValue != null) curValue.text = "[b]+" + _prop.value * _lv;
		if (nextValue != null)
		{
			nextValue.gameObject.SetActive(_nextLv > 0);
			nextValue.text = _nextLv > 0 ? "[b]+" + _prop.value * _nextLv : string.Empty;
		}
	}
}
