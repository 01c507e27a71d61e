/*
 * Awake puts the window on the top layer and makes the close button release it. ShowStarUpWnd
 * fills both labels, e.g. stars 3 and 4 with _isUp true give "3星 → 4星 ↑". Each property becomes
 * one line with its name, its value before and its value after.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 升星结果界面：新的星级与各属性升星前后的数值
/// </summary>
public class StarUpUI : GUIBase
{
	public UILabel starLab;
	public UILabel propLab;
	public GameObject closeBtn;

	void Awake()
	{
		layer = GUIZLayer.TOPWINDOW;
		UIEventListener.Get(closeBtn).onClick = x => GameCenter.uIMng.ReleaseGUI(GUIType.STARUP);
	}

	/// <summary>
	/// _oldStar 为升星前的星级，_newStar 为升星后的星级（伙伴信息回包时传入），_isUp 为真时表示这次升了星
	/// </summary>
	public void ShowStarUpWnd(List<ProperSinger> _props, int _oldStar, int _newStar, bool _isUp)
	{
		starLab.text = _oldStar + "星 → " + _newStar + "星" + (_isUp ? " ↑" : string.Empty);
		List<string> lines = new List<string>();
		foreach (ProperSinger prop in _props)
		{
			lines.Add(ConfigMng.Instance.GetAttributeTypeName(prop.tag) + " " + prop.before + " → " + prop.after);
		}
		propLab.text = string.Join("\n", lines.ToArray());
	}
}
