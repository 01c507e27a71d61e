/*
 * Holds one entourage's server state on top of ActorData's level, experience and property maps,
 * filled from the entourage info packet by Update. Update rewrites the scalar fields, level,
 * experience, properties and skills. The equipment, fetter and mastery dictionaries are left
 * untouched by it.
 */
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 随从的服务端数据：星级、魂数、出战与获得状态、技能、专精、羁绊和归属
/// </summary>
public class EntourageMngData : ActorData
{
	public uint ownerID;
	public string ownerName = string.Empty;
	public int curStarNum;
	/// <summary>拥有的魂（升星、激活的材料）数量</summary>
	public int curSoulNum;
	public bool isInFight;
	/// <summary>已获得</summary>
	public bool isActive;
	/// <summary>出战中</summary>
	public bool isUsing;
	/// <summary>已获得（激活后固定在随从列表中）</summary>
	public bool hasFixed;
	public FightType fightType;
	public int fightValue;
	public int masteryTotalLev;
	/// <summary>剩余时间（秒）</summary>
	public int leftTime;
	/// <summary>技能 ID → 技能等级</summary>
	public Dictionary<int, skill_list> skillDic = new Dictionary<int, skill_list>();
	public Dictionary<int, equip_list> eqDic = new Dictionary<int, equip_list>();
	/// <summary>羁绊 ID → 羁绊等级</summary>
	public Dictionary<int, entourage_fetter_info> fettersDic = new Dictionary<int, entourage_fetter_info>();
	/// <summary>专精 ID → 专精等级</summary>
	public Dictionary<int, entourage_mastery_list> entourageMasteryDic = new Dictionary<int, entourage_mastery_list>();

	public EntourageMngData()
	{
	}

	public EntourageMngData(pt_entourage_info_d011 _info)
	{
		Update(_info);
	}

	/// <summary>
	/// 用随从信息包覆盖数据；技能与属性按包重建
	/// </summary>
	public void Update(pt_entourage_info_d011 _info)
	{
		prof = (int)_info.eType;
		curStarNum = (int)_info.eStar;
		curSoulNum = (int)_info.eSoul;
		fightType = (FightType)_info.fightType;
		// Any nonzero eState counts as owned, and only 2 counts as in use, so state 2 sets both
		// flags.
		isActive = _info.eState != 0;
		hasFixed = isActive;
		isUsing = _info.eState == 2;
		fightValue = (int)_info.eGs;
		masteryTotalLev = (int)_info.eMasteryLev;
		leftTime = (int)_info.eLeftTime;
		baseValueDic[ActorBaseTag.Level] = (int)_info.eLev;
		baseValueDic[ActorBaseTag.Exp] = (int)_info.eExp;
		// Properties and skills are cleared first, so entries missing from the packet disappear; a
		// repeated id keeps the last value.
		propertyValueDic.Clear();
		for (int i = 0; i < _info.property_list.Count; i++)
		{
			propertyValueDic[(ActorPropertyTag)_info.property_list[i].propertyId] = (int)_info.property_list[i].propertyVal;
		}
		skillDic.Clear();
		for (int i = 0; i < _info.skill_list.Count; i++)
		{
			skillDic[(int)_info.skill_list[i].skillId] = _info.skill_list[i];
		}
	}
}
