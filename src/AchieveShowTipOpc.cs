/*
 * Shows the level number, level name and one row per attribute bonus for a given achievement
 * level, using the achievement-level config. ShowAchieveShow takes the level from a player's info,
 * and the close button only deactivates the object.
 */
using UnityEngine;

/// <summary>
/// 玩家的成就等级提示：等级名与该等级的属性加成
/// </summary>
public class AchieveShowTipOpc : MonoBehaviour
{
	public UILabel levelLab;
	public UILabel levelNameLab;
	public AchieveAtrriLabel[] attrLabels;
	public GameObject close;

	void Awake()
	{
		if (close != null) UIEventListener.Get(close).onClick = Hide;
	}

	void Hide(GameObject _obj)
	{
		gameObject.SetActive(false);
	}

	public void ShowAchieveShow(PlayerBaseInfo _info)
	{
		if (_info != null) ShowLevel(_info.AchieveLev);
	}

	/// <summary>
	/// 等级 0 或没有配置时只显示等级，属性行显示为空
	/// </summary>
	protected void ShowLevel(int _level)
	{
		// No config lookup is made for level 0 or below, so only the number is shown.
		AchieveLevelRef levelRef = _level > 0 ? ConfigMng.Instance.GetAchieveLevelRef(_level) : null;
		if (levelLab != null) levelLab.text = _level.ToString();
		if (levelNameLab != null) levelNameLab.text = levelRef == null ? string.Empty : levelRef.achieveLevelName;
		if (attrLabels == null) return;
		for (int i = 0; i < attrLabels.Length; i++)
		{
			if (attrLabels[i] == null) continue;
			// Rows past the config's property count get null; for example, 3 properties and 5 rows
			// pass null to rows 3 and 4.
			attrLabels[i].Refresh(levelRef != null && i < levelRef.achieveProp.Count ? levelRef.achieveProp[i] : null);
		}
	}
}
