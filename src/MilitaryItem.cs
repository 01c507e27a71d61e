/*
 * One rank row that shows the name and icon and marks the player's current rank.
 */
using UnityEngine;

/// <summary>
/// 阵营界面军衔一览里的一行：军衔图标、名字，自己当前的军衔带标记
/// </summary>
public class MilitaryItem : MonoBehaviour
{
	public UILabel nameLab;
	public UISprite icon;
	public GameObject curSign;

	public void SetData(MilitaryLevelRef _data)
	{
		if (_data == null) return;
		if (nameLab != null) nameLab.text = "[b]" + _data.rankname;
		if (icon != null) icon.spriteName = _data.pic;
		// The mark shows when this level equals the main player's MilitaryLv.
		if (curSign != null) curSign.SetActive(_data.level == GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv);
	}
}
