/*
 * Displays one team member's name, level, profession head icon and leader mark. The component can
 * also clone itself as a template when a list of rows is built in code.
 */
using UnityEngine;

/// <summary>
/// 主界面队伍栏里的一个队员：头像、名字、等级，队长带标记
/// </summary>
public class TeamMemberListSingle : MonoBehaviour
{
	public UILabel nameLabel;
	public UILabel levLabel;
	public UISprite icon;
	public GameObject leaderSign;

	/// <summary>以本对象为模板在 _parent 下复制一个，名字带上序号</summary>
	public TeamMemberListSingle CreateNew(Transform _parent, int _index)
	{
		// The clone keeps this template's field values. Position and scale are reset after
		// reparenting so the copy sits at the parent's origin at unit scale.
		TeamMemberListSingle item = Instantiate(this);
		item.name = name + "_" + _index;
		item.transform.parent = _parent;
		item.transform.localPosition = Vector3.zero;
		item.transform.localScale = Vector3.one;
		item.gameObject.SetActive(true);
		return item;
	}

	public void SetInfo(TeamMenberInfo _info)
	{
		// With no info or base info, the row keeps whatever it showed before.
		if (_info == null || _info.baseInfo == null) return;
		if (nameLabel != null) nameLabel.text = _info.baseInfo.name;
		if (levLabel != null) levLabel.text = _info.baseInfo.lev.ToString();
		if (icon != null)
		{
			// The head sprite comes from the player config looked up by profession; an unknown
			// profession keeps the previous sprite.
			PlayerConfig config = ConfigMng.Instance.GetPlayerConfig((int)_info.baseInfo.prof);
			if (config != null) icon.spriteName = config.res_head_Icon;
		}
		// The leader mark compares uid with TeamMng.LeaderID, which is 0 while the player has no
		// team.
		if (leaderSign != null)
			leaderSign.SetActive(_info.baseInfo.uid == GameCenter.teamMng.LeaderID);
	}
}
