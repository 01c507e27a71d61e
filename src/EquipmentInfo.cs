/*
 * Combines an item's config row, looked up by id, with optional server instance data, and derives
 * display text, fight value and upgrade readiness from both. Constructors chain down to the
 * id-only one, and each adds one piece: count, then bind flag, then instance id, then the full
 * server record with slot, enhancement, stars, rerolled properties and usable time. Config getters
 * fall back to zero, empty or None when the id has no row. The fight-value, enhancement, star-up
 * and gem checks read further config tables and the inventory, gem and player managers at call
 * time, so their results change as those do.
 */
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 物品（装备、道具、资源）：物品表的一行加上服务端的实例数据（数量、格子、强化、星级、洗练属性、可用时刻）。
/// 只按配置 ID 建的为预览物品，没有实例数据
/// </summary>
public class EquipmentInfo
{
	protected EquipmentRef refData;
	protected EquipmentBelongTo belongTo;
	protected int eid;
	protected int instanceID;
	/// <summary>
	/// Defaults to 1, so id-only previews count as one item.
	/// </summary>
	protected int stackCurCount = 1;
	protected int postion;
	protected int lv;
	protected int breakState;
	protected int star;
	protected int equOne;
	protected int equTwo;
	protected int equThree;
	protected int equFour;
	/// <summary>可以使用的时刻（Unix 秒）</summary>
	protected int useTime;
	/// <summary>绑定（不能交易）</summary>
	protected bool bind;
	/// <summary>是服务端查询返回的详细数据</summary>
	protected bool isDetail;

	/// <summary>
	/// Every constructor ends here, so each item looks up its config row once; an unknown id leaves
	/// the row null.
	/// </summary>
	public EquipmentInfo(int _eid, EquipmentBelongTo _belongTo = EquipmentBelongTo.PREVIEW)
	{
		eid = _eid;
		belongTo = _belongTo;
		refData = ConfigMng.Instance.GetEquipmentRef(_eid);
	}

	public EquipmentInfo(int _eid, int _count, EquipmentBelongTo _belongTo)
		: this(_eid, _belongTo)
	{
		stackCurCount = _count;
	}

	public EquipmentInfo(int _eid, int _count, bool _bind, EquipmentBelongTo _belongTo)
		: this(_eid, _count, _belongTo)
	{
		bind = _bind;
	}

	/// <summary>
	/// 带实例 ID 的物品（如抽奖所得、聊天中发出的物品）
	/// </summary>
	public EquipmentInfo(int _eid, int _instanceID, int _count, EquipmentBelongTo _belongTo)
		: this(_eid, _count, _belongTo)
	{
		instanceID = _instanceID;
	}

	/// <summary>
	/// 背包、身上的物品（服务端物品数据）
	/// </summary>
	public EquipmentInfo(item_des _data)
		: this((int)_data.type, (int)_data.id, (int)_data.num, EquipmentBelongTo.EQUIP)
	{
		postion = (int)_data.pos;
		lv = (int)_data.lev;
		breakState = (int)_data.break_state;
		star = (int)_data.star;
		equOne = (int)_data.prop1;
		equTwo = (int)_data.prop2;
		equThree = (int)_data.prop3;
		equFour = (int)_data.prop4;
		useTime = (int)_data.time;
	}

	/// <summary>
	/// _isDetail：服务端查询返回的详细数据（用于提示框）
	/// </summary>
	public EquipmentInfo(item_des _data, bool _isDetail)
		: this(_data)
	{
		isDetail = _isDetail;
	}

	#region 配置
	public int EID { get { return eid; } }
	public EquipmentBelongTo BelongTo { get { return belongTo; } }
	public string ItemName { get { return refData == null ? string.Empty : refData.name; } }
	public string IconName { get { return refData == null ? string.Empty : refData.item_res; } }
	public int Quality { get { return refData == null ? 0 : refData.quality; } }
	/// <summary>需要的职业，0 为不限</summary>
	public int NeedProf { get { return refData == null ? 0 : refData.req_prof; } }
	/// <summary>不为 0 时这是资源（对应 ActorBaseTag），不占背包格子</summary>
	public int ServerResID { get { return refData == null ? 0 : refData.serverResId; } }
	public EquipSlot Slot { get { return refData == null ? EquipSlot.None : refData.slot; } }
	public EquipmentFamily Family { get { return refData == null ? EquipmentFamily.NONE : refData.family; } }
	public int OldSort { get { return refData == null ? 0 : refData.sort; } }
	public int PropLv { get { return refData == null ? 0 : refData.lv; } }
	public int UseReqLevel { get { return refData == null ? 0 : refData.req_lv; } }
	public string Description { get { return refData == null ? string.Empty : refData.des; } }
	/// <summary>
	/// A missing row or a limit of 0 or below reads as 1, so a stack never has zero capacity.
	/// </summary>
	public int StackMaxCount { get { return refData == null || refData.max_stack <= 0 ? 1 : refData.max_stack; } }
	public int Price { get { return refData == null ? 0 : refData.price; } }
	public int QuickBuy { get { return refData == null ? 0 : refData.quick_buy; } }
	public int SuitID { get { return refData == null ? 0 : refData.suit_id; } }
	public int BaseGS { get { return refData == null ? 0 : refData.gs; } }
	public int MaxPowerLvValue { get { return refData == null ? 0 : refData.max_lv; } }
	public int SynthesisItemID { get { return refData == null ? 0 : refData.synthesis_id; } }
	public int SynthesisNeedNumb { get { return refData == null ? 0 : refData.synthesis_num; } }
	public EquipActionType ActionType { get { return refData == null ? EquipActionType.none : refData.action; } }
	public int ActionArg { get { return refData == null ? 0 : refData.action_arg; } }
	public bool CanUseBatch { get { return refData != null && refData.batch_use; } }
	public bool IsCanTip { get { return refData != null && refData.is_tip; } }
	public bool CurOpenShow { get { return refData != null && refData.open_show; } }
	public bool IsNeedCountTime { get { return refData != null && refData.use_wait > 0; } }
	public List<AttributePair> AttributePairList { get { return refData == null ? new List<AttributePair>() : refData.attrs; } }
	#endregion

	#region 实例
	public int InstanceID { get { return instanceID; } }
	public int StackCurCount { get { return stackCurCount; } }
	/// <summary>背包格子；10000 及以上为穿在身上，0 为不在背包</summary>
	public int Postion { get { return postion; } }
	/// <summary>强化等级</summary>
	public int LV { get { return lv; } }
	/// <summary>当前突破等级是否已突破（0 未突破）</summary>
	public int BreakState { get { return breakState; } }
	public int Star { get { return star; } }
	/// <summary>四条洗练属性（RandPropRef ID，0 为没有）</summary>
	public int EquOne { get { return equOne; } }
	public int EquTwo { get { return equTwo; } }
	public int EquThree { get { return equThree; } }
	public int EquFour { get { return equFour; } }
	/// <summary>离可以使用还剩的秒数，0 或负数为已可使用</summary>
	public int CountTime { get { return useTime == 0 ? 0 : useTime - TimeStamp.TimeNowToInt(); } }
	#endregion

	#region 战力
	/// <summary>
	/// 不含洗练属性的战力：基础战力 × (1 + 强化加成 + 星级加成)，向上取整
	/// </summary>
	public int EquipGs { get { return GetEquipGs(lv, star); } }

	/// <summary>总战力：EquipGs 加上每条洗练属性的战力 × (1 + 星级加成)</summary>
	public int GS { get { return GetGs(lv, star); } }

	protected int GetEquipGs(int _lv, int _star)
	{
		ImproveRef improve = ConfigMng.Instance.GetImproveRef(_lv);
		StarLevelRef starRef = ConfigMng.Instance.GetStarLevelRef(_star);
		// The rates add rather than multiply: with BaseGS 100, addAttr 0.2 and propRate 0.1, the
		// rate is 1.3 and the result 130. A missing config row adds 0.
		float rate = 1f + (improve == null ? 0f : improve.addAttr) + (starRef == null ? 0f : starRef.propRate);
		// CeilToInt rounds up: 100 × 1.25 gives 125, but 101 × 1.25 = 126.25 gives 127.
		return Mathf.CeilToInt(BaseGS * rate);
	}

	protected int GetGs(int _lv, int _star)
	{
		StarLevelRef starRef = ConfigMng.Instance.GetStarLevelRef(_star);
		// Only the star rate scales rerolled properties; enhancement does not.
		float rate = starRef == null ? 0f : starRef.propRate;
		int gs = GetEquipGs(_lv, _star);
		int[] props = { equOne, equTwo, equThree, equFour };
		for (int i = 0; i < props.Length; i++)
		{
			// Property id 0 marks an empty slot and is skipped.
			if (props[i] == 0) continue;
			RandPropRef prop = ConfigMng.Instance.GetRandPropRef(props[i]);
			// Each property adds its gs times (1 + star rate), truncated toward zero; for example,
			// gs 50 at rate 0.25 adds 62.
			if (prop != null) gs += (int)(prop.gs * rate + prop.gs);
		}
		return gs;
	}

	/// <summary>比另一件（同部位穿着的）战力高</summary>
	public bool IsBetter(EquipmentInfo _other)
	{
		// A null other always counts as worse, so any item beats an empty slot.
		return _other == null || GS > _other.GS;
	}

	/// <summary>
	/// 换下 _other 时的战力变化：本件继承 _other 的强化等级和星级后的战力减去 _other 的战力
	/// </summary>
	public int InheritOther(EquipmentInfo _other)
	{
		// With nothing to replace, the gain is this item's own full GS.
		if (_other == null) return GS;
		// If this item, taken at the other's level and stars, scores 300 and the other scores 250,
		// the result is 50.
		return GetGs(_other.LV, _other.Star) - _other.GS;
	}
	#endregion

	#region 养成
	/// <summary>升到下一星需要的物品</summary>
	public int StarUpNeedItem { get { return NextStarRef == null ? 0 : NextStarRef.upItemId; } }
	public int StarUpNeedNumb { get { return NextStarRef == null ? 0 : NextStarRef.upItemNum; } }
	public int StarUpCost { get { return NextStarRef == null ? 0 : NextStarRef.upCost; } }
	/// <summary>
	/// Looked up again on each access from star + 1, so when no next star row exists the three
	/// costs read 0.
	/// </summary>
	protected StarLevelRef NextStarRef { get { return ConfigMng.Instance.GetStarLevelRef(star + 1); } }

	/// <summary>
	/// 可以强化（或突破）：未到上限，且背包里有足够的强化（突破）材料
	/// </summary>
	public bool IsSatisfyStreng
	{
		get
		{
			// A missing config row gives a cap of 0, so an item at level 0 reports false.
			if (lv >= MaxPowerLvValue) return false;
			ImproveRef cur = ConfigMng.Instance.GetImproveRef(lv);
			// At a break level not yet broken through, only the current level's break material is
			// checked; otherwise the next level's enhancement material is checked.
			if (cur != null && breakState == 0 && lv == cur.breakLvl)
			{
				return GameCenter.inventoryMng.GetNumberByType(cur.breakItemId) >= cur.breakItemNum;
			}
			ImproveRef next = ConfigMng.Instance.GetImproveRef(lv + 1);
			return next != null && GameCenter.inventoryMng.GetNumberByType(next.needItemId) >= next.needItemNum;
		}
	}

	/// <summary>
	/// 可以升星：未到星级上限（参数 128），材料和金币都够
	/// </summary>
	public bool IsSatisfyStarUp
	{
		get
		{
			// The star cap comes from parameter row 128; a missing cap row or next star row gives
			// false.
			ParaConfigRef maxStar = ConfigMng.Instance.GetParaRef(128);
			if (maxStar == null || star >= maxStar.val || NextStarRef == null) return false;
			return GameCenter.inventoryMng.GetNumberByType(StarUpNeedItem) >= StarUpNeedNumb
				&& GameCenter.mainPlayerMng.MainPlayerInfo.GoldCount >= StarUpCost;
		}
	}

	/// <summary>
	/// 该部位有宝石可以开启或升级：持有的宝石未满级，或下一颗宝石已可开启，且背包里有它需要的物品
	/// </summary>
	public bool IsInlayCanUpdate
	{
		get
		{
			// The gem list is selected by the slot's numeric value.
			List<DiamondRef> gems = ConfigMng.Instance.GetLevDiamondList((int)Slot);
			if (gems == null) return false;
			for (int i = 0; i < gems.Count; i++)
			{
				GemInfo gem;
				if (GameCenter.gemMng.GemDictionary.TryGetValue(gems[i].id, out gem))
				{
					// Owned gems at their max level are skipped; the others go on to the material
					// check.
					if (gem.LV >= gem.Maxlv) continue;
				}
				else
				{
					// An unowned gem is built from config only to ask the gem manager whether it
					// can be opened; gems that cannot be opened are skipped.
					gem = new GemInfo(gems[i].id);
					if (!GameCenter.gemMng.JugeAdvanceGemIsOpen(gem)) continue;
				}
				// Returns at the first gem whose material the bag holds in full.
				if (GameCenter.inventoryMng.GetNumberByType(gem.Needs) >= gem.NeedItemNum) return true;
			}
			return false;
		}
	}
	#endregion

	#region 显示
	public Color ItemColor { get { return GetQualityColor(Quality); } }
	/// <summary>NGUI 颜色码，如 "[00ff00]"</summary>
	public string ItemStrColor { get { return ItemColorStr(Quality); } }

	/// <summary>
	/// Qualities outside 1–6 give an empty name.
	/// </summary>
	public string QualityName
	{
		get
		{
			switch (Quality)
			{
				case 1: return "白色";
				case 2: return "绿色";
				case 3: return "蓝色";
				case 4: return "紫色";
				case 5: return "橙色";
				case 6: return "红色";
				default: return string.Empty;
			}
		}
	}

	public string FamilyName
	{
		get
		{
			// Any family not listed, NONE included, reads as the generic item name.
			switch (Family)
			{
				case EquipmentFamily.WEAPON: return "武器";
				case EquipmentFamily.ARMOR: return "防具";
				case EquipmentFamily.JEWELRY: return "饰品";
				case EquipmentFamily.CONSUMABLES: return "消耗品";
				case EquipmentFamily.PET: return "宠物";
				case EquipmentFamily.MOUNT: return "坐骑";
				case EquipmentFamily.ENTOURAGE: return "随从";
				case EquipmentFamily.NAMECARD: return "改名卡";
				case EquipmentFamily.CAMPCALLED: return "阵营召集令";
				case EquipmentFamily.GUILDCALLED: return "公会召集令";
				default: return "道具";
			}
		}
	}

	/// <summary>
	/// Indexed by quality, so 0 and 1 both give white.
	/// </summary>
	static readonly string[] qualityColorStr = { "[ffffff]", "[ffffff]", "[00ff00]", "[00b4ff]", "[c800ff]", "[ff9600]", "[ff0000]" };

	/// <summary>品质（1 白 2 绿 3 蓝 4 紫 5 橙 6 红）的 NGUI 颜色码</summary>
	public static string ItemColorStr(int _quality)
	{
		// Out-of-range qualities clamp to the ends: -1 gives white and 9 gives red.
		return qualityColorStr[Mathf.Clamp(_quality, 0, qualityColorStr.Length - 1)];
	}

	public static Color GetQualityColor(int _quality)
	{
		// Quality 1, 0 and any unlisted value fall through to white.
		switch (_quality)
		{
			case 2: return new Color(0f, 1f, 0f);
			case 3: return new Color(0f, 0.7f, 1f);
			case 4: return new Color(0.78f, 0f, 1f);
			case 5: return new Color(1f, 0.59f, 0f);
			case 6: return new Color(1f, 0f, 0f);
			default: return Color.white;
		}
	}

	/// <summary>星级颜色：1–3 绿，4–6 蓝，7–9 紫，10 及以上橙，0 白</summary>
	public static Color GetStarColor(int _star)
	{
		if (_star <= 0) return Color.white;
		// Every three stars move up one quality, capped at orange: star 5 gives 2 + 4/3 = 3, which
		// is blue, and star 12 gives min(2 + 3, 5) = 5, which is orange.
		return GetQualityColor(Mathf.Min(2 + (_star - 1) / 3, 5));
	}
	#endregion
}
