/*
 * One inscription cell. Init finds the rune by passing the inscription config's skilid to the
 * performance-id lookup, then fills the name, icon, level and lock. The button sends the
 * inscription's id to SkillMng.
 */
using UnityEngine;

/// <summary>
/// 铭文页的一格：铭文对应符文的名字与图标、铭文等级，未开启时显示锁；点击按钮开启或升级这条铭文
/// </summary>
public class SkillInscriptionUI : MonoBehaviour
{
	public UILabel nameLab;
	public UISprite icon;
	public UILabel levelLab;
	public GameObject lockObj;
	public UIButton upBtn;

	protected SkillInscriptionUIInfo info;

	void Awake()
	{
		// Wired once in Awake. Before Init runs, info is null and clicks do nothing.
		if (upBtn != null) UIEventListener.Get(upBtn.gameObject).onClick = OnClickUp;
	}

	public void Init(SkillInscriptionUIInfo _info)
	{
		info = _info;
		SkillRuneRef rune = ConfigMng.Instance.GetSkillRuneRefAlongPerformanceID(_info.CurRef.skilid);
		if (nameLab != null) nameLab.text = rune == null ? string.Empty : rune.name;
		// When no rune is found, the icon keeps its previous sprite.
		if (icon != null && rune != null) icon.spriteName = rune.runeIcon;
		if (levelLab != null) levelLab.text = _info.Level.ToString();
		if (lockObj != null) lockObj.SetActive(_info.Level <= 0);
	}

	void OnClickUp(GameObject _go)
	{
		if (info != null) GameCenter.skillMng.C2S_InscriptionUp(info.CurRef.id);
	}
}
