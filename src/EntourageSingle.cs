/*
 * Caches the entourage and writes its icon, name, level, stars and fight value into whichever
 * labels are assigned.
 */
using UnityEngine;

/// <summary>
/// 随从列表中的一行：头像、名字、等级、星级与战力
/// </summary>
public class EntourageSingle : MonoBehaviour
{
	public UISprite icon;
	public UILabel nameLab;
	public UILabel levLab;
	public UILabel starLab;
	public UILabel fightLab;
	protected EntourageInfo info;

	public EntourageInfo Info
	{
		get { return info; }
	}

	public void FillInfo(EntourageInfo _info)
	{
		info = _info;
		// A null info is still stored, but the labels keep their previous text.
		if (_info == null) return;
		if (icon != null) icon.spriteName = _info.HeadIcon;
		if (nameLab != null) nameLab.text = _info.Name;
		if (levLab != null) levLab.text = _info.CurLevel.ToString();
		if (starLab != null) starLab.text = _info.CurStarNum.ToString();
		if (fightLab != null) fightLab.text = _info.FightValue.ToString();
	}
}
