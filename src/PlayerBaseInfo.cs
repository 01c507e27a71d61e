/*
 * Player data on top of ActorInfo: ProcessServerData turns server equipment into a slot-keyed
 * table, and most properties read straight from the typed serverData, from base or property
 * values, or from ConfigMng rows. The star total and star effect come from that table unless
 * equipInfoDirty is set. Mount changes and collect ends reach listeners through two Action fields,
 * while the Update methods write changes back into serverData without raising anything.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 玩家（主角与其他玩家）信息：名字、职业配置、等级经验、军衔阵营、外观装备、坐骑、称号与星级效果
/// </summary>
public class PlayerBaseInfo : ActorInfo
{
	/// <summary>坐骑骑乘状态变化（是否骑乘，是否需要刷新模型）</summary>
	public Action<bool, bool> OnMountRideStateUpdate;
	/// <summary>采集结束（目标 ID，是否成功）</summary>
	public Action<int, bool> OnCollectEnd;

	/// <summary>穿着的装备，按部位</summary>
	protected Dictionary<EquipSlot, EquipmentInfo> equipmentDictionary = new Dictionary<EquipSlot, EquipmentInfo>();
	protected MountInfo curMountInfo;
	/// <summary>
	/// Stays empty until UpdateStarEffect runs.
	/// </summary>
	protected string curStarEffect = string.Empty;

	/// <summary>成就等级</summary>
	public int AchieveLev { get { return serverData == null ? 0 : serverData.achieveLev; } }

	/// <summary>
	/// Hides the base field with a typed view; null when the stored data is not a PlayerBaseData.
	/// </summary>
	protected new PlayerBaseData serverData
	{
		get { return base.serverData as PlayerBaseData; }
		set { base.serverData = value; }
	}

	/// <summary>
	/// 由服务端给的装备整理出装备表：有物品详情时按详情建，否则按外观 ID 建预览装备；再据此刷新显示的外观
	/// </summary>
	protected override void ProcessServerData(ActorData _data)
	{
		PlayerBaseData playerData = _data as PlayerBaseData;
		List<EquipmentInfo> equipments = new List<EquipmentInfo>();
		// Item details are used only for a PlayerBaseData with a list and equipInfoDirty false;
		// otherwise appearance IDs are used.
		if (playerData != null && playerData.item_list != null && !playerData.equipInfoDirty)
		{
			for (int i = 0; i < playerData.item_list.Count; i++)
			{
				equipments.Add(new EquipmentInfo(playerData.item_list[i]));
			}
		}
		else
		{
			// This branch reads _data directly, so _data must not be null here.
			for (int i = 0; i < _data.equipTypeList.Count; i++)
			{
				// IDs of 0 or below mean an empty slot and are skipped.
				if (_data.equipTypeList[i] > 0) equipments.Add(new EquipmentInfo(_data.equipTypeList[i], EquipmentBelongTo.PREVIEW));
			}
		}
		// Cleared first so a slot absent from the new data doesn't keep its old item.
		equipmentDictionary.Clear();
		for (int i = 0; i < equipments.Count; i++)
		{
			// Keyed by slot, so two items in one slot leave only the later one.
			equipmentDictionary[equipments[i].Slot] = equipments[i];
		}
		UpadateEquipments(equipments);
	}

	public virtual Dictionary<EquipSlot, EquipmentInfo> EquipmentDictionary { get { return equipmentDictionary; } }

	/// <summary>职业配置</summary>
	public PlayerConfig RefData { get { return ConfigMng.Instance.GetPlayerConfig(Prof); } }
	public override string Name { get { return serverData == null ? string.Empty : serverData.name; } }
	/// <summary>职业头像</summary>
	public string IconName { get { return RefData == null ? string.Empty : RefData.res_head_Icon; } }
	/// <summary>
	/// Unlike Name, these read serverData without a null check, so data must be set before they are
	/// used.
	/// </summary>
	public string GuildName { get { return serverData.guildName; } }
	public int PraiseNumb { get { return serverData.praiseNumb; } }
	public int TitleID { get { return serverData.titleID; } }
	public CampLeaderTag CampLeaderID { get { return serverData.campLeaderID; } }
	public int FightValue { get { return GetBaseValue(ActorBaseTag.FightValue); } }
	public int PeakLv { get { return GetBaseValue(ActorBaseTag.PeakLv); } }
	public int VipLev { get { return GetBaseValue(ActorBaseTag.VipLevel); } }
	public int MilitaryLv { get { return GetBaseValue(ActorBaseTag.MilitaryLv); } }
	public int CurExp { get { return GetBaseValue(ActorBaseTag.Exp); } }
	public int MaxExp
	{
		get
		{
			// Exp needed at the current level, or 0 when that level has no config row.
			PlayerExpRef expRef = ConfigMng.Instance.GetPlayerExpRef(Level);
			return expRef == null ? 0 : expRef.exp;
		}
	}
	public int Attack { get { return GetPropertyValue(ActorPropertyTag.ATK); } }
	public int Intelligence { get { return GetPropertyValue(ActorPropertyTag.INT); } }

	public string CampName
	{
		get
		{
			CampRef campRef = ConfigMng.Instance.GetCampRef(Camp);
			return campRef == null ? string.Empty : campRef.campName;
		}
	}

	public string MilitaryRankName
	{
		get
		{
			// The rank name is keyed by both camp and military level.
			MilitaryLevelRef militaryRef = ConfigMng.Instance.GetMilitary(Camp, MilitaryLv);
			return militaryRef == null ? string.Empty : militaryRef.rankname;
		}
	}

	/// <summary>
	/// 装备星级总数：有装备详情时按穿着的装备累加，否则用服务端给的总数
	/// </summary>
	public virtual int StarNum
	{
		get
		{
			// When item details are marked dirty, the server's total is used instead of the table.
			if (serverData.equipInfoDirty) return serverData.starCount;
			// Sums stars over the table: worn items with 2, 3 and 0 stars give 5.
			int num = 0;
			foreach (EquipmentInfo info in equipmentDictionary.Values)
			{
				num += info.Star;
			}
			return num;
		}
	}

	/// <summary>穿着的装备中属于该套装的件数</summary>
	public int SuitNumb(List<int> _suitItems)
	{
		int num = 0;
		// Goes through the virtual EquipmentDictionary, so a subclass's table is used; items 101
		// and 103 worn against list 101, 102, 103 give 2.
		foreach (EquipmentInfo info in EquipmentDictionary.Values)
		{
			if (_suitItems.Contains(info.EID)) num++;
		}
		return num;
	}

	/// <summary>当前星级效果名，没有则为空</summary>
	public virtual string CurStarEffect { get { return curStarEffect; } }

	/// <summary>按星级总数重新取星级效果</summary>
	public void UpdateStarEffect()
	{
		// The star total is mapped to a level; a level of 0 or below means no effect and an empty
		// name.
		int lv = ConfigMng.Instance.GetCurStarNumLv(StarNum);
		StarPropertyRef starRef = lv > 0 ? ConfigMng.Instance.GetStarPropertyRef(lv) : null;
		curStarEffect = starRef == null ? string.Empty : starRef.effect;
	}

	public MountInfo CurMountInfo { get { return curMountInfo; } }

	/// <summary>换坐骑（或坐骑外观变化），通知骑乘状态需要刷新模型</summary>
	public void UpdateMount(MountInfo _mount)
	{
		curMountInfo = _mount;
		// Riding only when a mount exists and IsRiding; the second argument is always true to ask
		// for a model refresh.
		if (OnMountRideStateUpdate != null) OnMountRideStateUpdate(_mount != null && _mount.IsRiding, true);
	}

	public void EndCollect(int _targetID, bool _success)
	{
		if (OnCollectEnd != null) OnCollectEnd(_targetID, _success);
	}

	public void UpdateTitle(int _titleID)
	{
		// Writes into serverData only; no listener is told of the change.
		serverData.titleID = _titleID;
	}

	/// <summary>改名后更新名字</summary>
	public void UpdateName(string _name)
	{
		serverData.name = _name;
	}

	public void UpdateGuildName(string _guildName)
	{
		serverData.guildName = _guildName;
	}

	public void UpdateCampLeader(CampLeaderTag _tag)
	{
		serverData.campLeaderID = _tag;
	}
}
