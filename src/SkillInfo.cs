/*
 * Holds one skill's level, equipped rune and obtained runes. It is built from another player's
 * skill packet, or from a skill config row for the main player and then refreshed by Update.
 * Config-derived properties go through RefData, which loads the config by id when it is missing or
 * does not match. They return empty or 0 when no config is found. CanLearn also compares the next
 * level's requirements with the main player's level and gold.
 */
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 一个技能：等级、装备的符文和已获得的符文，加上技能配置（名字、图标、解锁等级、等级上限、基础与进阶符文）
/// </summary>
public class SkillInfo
{
	protected int skillID;
	protected int skillLv;
	protected int curRune;
	protected List<int> runeGetList = new List<int>();
	protected SkillMainConfigRef refData;

	/// <summary>查看其他玩家时的技能</summary>
	public SkillInfo(other_usr_skill _data)
	{
		skillID = (int)_data.skill_id;
		skillLv = (int)_data.skill_lev;
		curRune = (int)_data.rune_id;
		for (int i = 0; i < _data.rune_list.Count; i++)
		{
			runeGetList.Add((int)_data.rune_list[i]);
		}
	}

	/// <summary>主角的技能：按配置建出（等级 0 为未解锁），再用服务器数据刷新</summary>
	public SkillInfo(SkillMainConfigRef _ref)
	{
		refData = _ref;
		skillID = _ref.skillId;
	}

	/// <summary>用服务器数据刷新等级与符文</summary>
	public void Update(SkillServerData _data)
	{
		skillLv = _data.Lv;
		curRune = _data.rune_use;
		runeGetList.Clear();
		// The obtained list is replaced, not merged; a null list leaves it empty.
		if (_data.rune_list != null) runeGetList.AddRange(_data.rune_list);
	}

	protected SkillMainConfigRef RefData
	{
		get
		{
			// The packet constructor leaves refData null, so the first config property read loads
			// it here.
			if (refData == null || refData.skillId != skillID) refData = ConfigMng.Instance.GetSkillMainConfigRef(skillID);
			return refData;
		}
	}

	public int SkillID { get { return skillID; } }
	/// <summary>0 为未解锁</summary>
	public int SkillLv { get { return skillLv; } }
	public string SkillName { get { return RefData == null ? string.Empty : RefData.skillName; } }
	public string SkillIcon { get { return RefData == null ? string.Empty : RefData.skillIcon; } }
	public int UnlockLv { get { return RefData == null ? 0 : RefData.unlockLvl; } }
	public int SkillLevelLimit { get { return RefData == null ? 0 : RefData.skillLevelLimit; } }
	public int SkillBaseRune { get { return RefData == null ? 0 : RefData.baseRune; } }
	public List<int> SkillProRune { get { return RefData == null ? new List<int>() : RefData.proRunes; } }
	/// <summary>装备的符文，没装时为基础符文</summary>
	public int SkillCurRune { get { return curRune > 0 ? curRune : SkillBaseRune; } }

	/// <summary>已获得的符文（基础符文总是已获得）</summary>
	public List<int> SkillRuneGet
	{
		get
		{
			// Returns a new copy, so callers changing it leave runeGetList intact. For example,
			// runeGetList [5] with base rune 3 gives [5, 3].
			List<int> list = new List<int>(runeGetList);
			if (!list.Contains(SkillBaseRune)) list.Add(SkillBaseRune);
			return list;
		}
	}

	/// <summary>可以升级：已解锁未满级，玩家等级和金币够下一级的要求</summary>
	public bool CanLearn
	{
		get
		{
			// Locked (level 0) and maxed skills stop here. With no config the limit is 0, so the
			// result is false. For example, level 4 with limit 10 checks the level-5 row's learnLv
			// and learnCoin.
			if (skillLv <= 0 || skillLv >= SkillLevelLimit) return false;
			SkillMainLvRef next = ConfigMng.Instance.GetSkillMainLvRef(skillID, skillLv + 1);
			MainPlayerInfo player = GameCenter.mainPlayerMng.MainPlayerInfo;
			return next != null && player.Level >= next.learnLv && player.GoldCount >= next.learnCoin;
		}
	}

	/// <summary>已解锁且还有没获得的进阶符文</summary>
	public bool CanClearRune
	{
		get
		{
			if (skillLv <= 0) return false;
			List<int> pro = SkillProRune;
			for (int i = 0; i < pro.Count; i++)
			{
				// Zero ids are skipped. Runes are checked against runeGetList directly, not
				// against SkillRuneGet.
				if (pro[i] != 0 && !runeGetList.Contains(pro[i])) return true;
			}
			return false;
		}
	}
}
