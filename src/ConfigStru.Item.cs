/*
 * Wraps static config rows, and for resource retrieval a server record, into client objects that
 * expose display-ready values. The trial dungeon info copies its config row into public fields
 * once, at construction. The suit, upgrade and retrieval infos instead read config through
 * ConfigMng.Instance when a getter is called. The suit and retrieval infos keep the row after the
 * first successful lookup. Item counts, gold, level and resources come from GameCenter managers,
 * so results change with the current player state.
 */
using System.Collections.Generic;
using System.Text;


using st;
using st.net.NetBase;

/// <summary>
/// 模拟试练副本客户端信息，静态表配置 + 服务器数据
/// </summary>
public class StoryDungeonInfo
{
	/// <summary>
	/// Kept so the item getters below can read the row directly instead of the copied fields.
	/// </summary>
	protected StoryDungeonRef refDate; // 静态配置数据

	public int id;                        // ID
	public string name;                // 名字
	public string icon;                   // 图标

	public int normalLev;            // 普通难度等级限制
	public int hardLev;              // 困难难度等级限制

	public int consume;                 // 需要消耗的道具ID
	public int normalamount;       // 普通难度单次需要的道具数量
	public int hardamount;             // 困难难度单次需要的道具数量

	public int opentask;         // 开启难度系统的前置任务ID
	public int opentaskstep;     // 开启难度系统的前置任务步骤
	public int hardopenlevel;		 // 困难难度开启等级

	// 试练副本不需要上传任何服务端信息，
	// 构造方法必须保留，为的是让管理器类的Add方法可以统一处理。
	public StoryDungeonInfo(StoryDungeonRef _refDate, int _playerProf)
	{
		// Assigning through the setter fills every public field; a null row leaves each number at
		// 0 and each string empty.
		RefDate = _refDate;
	}

	// 设置静态数据，取值赋值给相关属性
	protected StoryDungeonRef RefDate
	{
		set
		{
			refDate = value;

			id = refDate == null ? 0 : refDate.id;
			name = refDate == null ? string.Empty : refDate.name;
			icon = refDate == null ? string.Empty : refDate.icon;

			normalLev = refDate == null ? 0 : refDate.normalLev;
			hardLev = refDate == null ? 0 : refDate.hardLev;
			consume = refDate == null ? 0 : refDate.consume;
			normalamount = refDate == null ? 0 : refDate.normalamount;
			hardamount = refDate == null ? 0 : refDate.hardamount;
			opentask = refDate == null ? 0 : refDate.opentask;
			opentaskstep = refDate == null ? 0 : refDate.opentaskstep;

			hardopenlevel = refDate == null ? 0 : refDate.hardopenlevel;

		}
	}

	public int NeedItemID
	{
		get { return refDate == null ? 0 : refDate.consume; }
	}

	public int NormalNeedItemNum
	{
		get { return refDate == null ? 0 : refDate.normalamount; }
	}

	public int HardNeedItemNum
	{
		get { return refDate == null ? 0 : refDate.hardamount; }
	}

	public EquipmentInfo ItemInfo
	{
		// A new EquipmentInfo is built on every access, using the normal-difficulty amount and
		// PREVIEW ownership; ItemName and ItemNum each build their own.
		get { return new EquipmentInfo(NeedItemID,NormalNeedItemNum, EquipmentBelongTo.PREVIEW); }
	}

	public string ItemName
	{
		get { return  ItemInfo.ItemName; }
	}

	public int ItemNum
	{
		get {
		
			int num = 0;
			// A ServerResID of 0 means the item is counted in the inventory; otherwise the count
			// is a player resource found by casting ServerResID to ActorBaseTag.
			if (ItemInfo.ServerResID == 0)
			{
				num = GameCenter.inventoryMng.GetNumberByType(NeedItemID);
			}
			else
			{
				num = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ItemInfo.ServerResID);
			}
    		
			return num;
		}
	}
 	
}
public class SuitInfo
{
	int suitID;
	SuitConfigRef suitRef;
	private SuitConfigRef SuitRef
	{
		get
		{
			// The row is cached once found; while GetSuitRef returns null, every access repeats
			// the lookup.
			if (suitRef != null)
				return suitRef;

			suitRef = ConfigMng.Instance.GetSuitRef(suitID);
			return suitRef;
		}
	}

	public SuitInfo(int ID)
	{
		this.suitID = ID;
	}

	public int ID 
	{
		get{ return suitID; }
	}

	public string SuitName
	{
		get { return SuitRef == null ? string.Empty : SuitRef.name; }
	}

	/// <summary>
	/// 套装将需要的 装备
	/// </summary>
	public List<int> SuitItem
	{
		get { return SuitRef == null ? null : SuitRef.suitItem; }
	}
	public List<SuitProp> SuitPropList
	{
		get { return SuitRef == null ? null : SuitRef.suitPropList; }
	}

	public List<string> SuitAllProp
	{
		get 
		{
			// Always returns a list, which is empty when there is no property list.
			List<string> propDec = new List<string>();
			if (this.SuitPropList != null)
			{
				for (int i = 0; i < SuitPropList.Count; ++i)
				{
					StringBuilder temp = new StringBuilder();
					// Each line begins with the suit name and the entry's effect value, e.g.
					// effect 2 gives "Name(2)  ".
					temp.Append(SuitName).Append("(").Append(SuitPropList[i].effect).Append(")  ");

					// A nonzero propType appends the attribute's stats text and "+value"; a zero
					// propType treats propValue as a passive skill ID and appends that skill's
					// description.
					if (SuitPropList[i].propType != 0)
					{
						temp.Append(ConfigMng.Instance.GetAttributeTypeRef((ActorPropertyTag)SuitPropList[i].propType).stats);
						temp.Append("+" ).Append(SuitPropList[i].propValue);
					}
					else
					{
						temp.Append(ConfigMng.Instance.GetPassiveSkillRef(SuitPropList[i].propValue).des);
					}

					propDec.Add(temp.ToString());
				}
			}
		
			return propDec ;
		}

	}

	public string SuitActiveDes(int activeNumb)
	{
		StringBuilder propDec = new StringBuilder();
		List<string> des = this.SuitAllProp;
		// des[i] lines up with SuitPropList[i] because SuitAllProp builds its list in the same
		// order. With activeNumb 3 and effects 2 and 4, the first entry gets the first color tag
		// and the second gets the other. Every line is closed with [-] and a newline.
		for (int i = 0; i < SuitPropList.Count; ++i)
		{
			if (SuitPropList[i].effect <= activeNumb)
			{
				propDec.Append( "[3EF71B]" + des[i] + "[-]\n");
			}
			else
			{
				propDec.Append("[8E8E8E]"+des[i] + "[-]\n");
			}
			
		}
		return propDec.ToString();
	}

}
/// <summary>
/// 装备强化
/// </summary>
public class SwordInfo
{

	int curLev;
	public SwordInfo(int lev)
	{

		// Logs the requested level and the value of parameter 944 each time an instance is built.
		UnityEngine.Debug.LogWarning("lev:" + lev
			+ "       maxlev:" + ConfigMng.Instance.GetParaRef(944).val);
		// Levels above the parameter value are clamped, e.g. lev 120 with a value of 100 gives
		// curLev 100.
		if (lev > (int)ConfigMng.Instance.GetParaRef(944).val)
		{
			curLev=(int)ConfigMng.Instance.GetParaRef(944).val;
		}
		else
		curLev = lev;
	}

	public int CurLev 
	{ 
		get { return curLev; } 
	}
	/// <summary>
	/// 当前的强化等级数据
	/// </summary>
	public GlorySword Data
	{
		// The row is looked up anew on each access; ItemId, ItemNum and Price return 0 when it is
		// null.
		get { return ConfigMng.Instance.GetRubbishSwordRef(curLev); }
	}

	/// <summary>
	/// 强化需要的材料的 itemID
	/// </summary>
	public int ItemId
	{
		get { if (Data != null)
		{
			return Data.item;
		} return 0; }
	}

	/// <summary>
	/// 强化需要的材料个数
	/// </summary>
	public int ItemNum
	{
		get { if (Data != null)
		{
			return Data.itemnum;
		} return 0; }
	}

	/// <summary>
	/// 需要的银币数量
	/// </summary>
	public int Price
	{
		get { if (Data != null)
		{
			return Data.price;
		} return 0; }
	}

	/// <summary>
	/// 武器的等级
	/// </summary>
	public int Gs 
	{
		get { return ConfigMng.Instance.GetRubbishSwordRef(curLev).gs; }
	}

	/// <summary>
	/// 最大等级
	/// </summary>
	public int MaxLev 
	{
		get {
            if (GameCenter.curMainPlayer != null)
            {
                // The cap is base level plus PeakLv, e.g. 50 + 10 = 60; -1 without a player makes
                // CurLev < MaxLev false for any non-negative level.
                return GameCenter.curMainPlayer.actorInfo.Level + GameCenter.curMainPlayer.actorInfo.PeakLv;
            }
            return -1;
		}
	}

	public List<GlorySwordProp> SwordProp 
	{
		get { return ConfigMng.Instance.GetRubbishSwordRef(curLev).valList; }
	}

	public bool IsUp
	{
		get
		{ 
            // All four must hold: enough gold, enough of the material by its preview EID, below
            // MaxLev, and below the player's own Level, so with Level 50 and MaxLev 60 the limit
            // is still 49.
            if (Price <= GameCenter.curMainPlayer.actorInfo.GoldCount
                && ItemNum <= GameCenter.inventoryMng.GetNumberByType(new EquipmentInfo(ItemId, EquipmentBelongTo.PREVIEW).EID)
                && CurLev < MaxLev
                && CurLev < GameCenter.curMainPlayer.Level)
                return true;
            return false;
		}
	}
}
/// <summary>
/// 资源找回物品的客户端信息，静态表配置 + 服务器数据
/// <para>需要对外暴露的与资源找回相关的属性</para>
/// </summary>
public class SystemFindBackItemInfo
{
	/// <summary>
	/// 服务端传递的某资源找回玩法的数据
	/// </summary>
	protected retrueve_info serverData;

	/// <summary>
	/// 静态表中资源找回相关的数据
	/// </summary>
	protected SystemRetrieveRef refData;

	protected int aId;
	protected string aLabel;
	protected int aLabelValue;

	protected int sId;
	protected string sLabel;
	protected int sLabelValue;

	protected int needCoin;
	protected int needDiamond;

	public SystemFindBackItemInfo(retrueve_info _serverData)
	{
		this.serverData = _serverData;
	}

	public SystemFindBackItemInfo()
	{
	}

	protected SystemRetrieveRef RefData
	{
		get
		{
			// Without server data there is no retrieve ID, so an error is logged and dependent
			// getters fall back to their defaults.
			if (serverData == null)
			{
				UnityEngine.Debug.LogError("资源找回服务端数据为空，无法获取资源找回的客户端静态配置数据，负责人：王小明");
				return null;
			}

			if (refData == null)
			{
				// A non-null row is cached; a null result is looked up again on the next access.
				refData = ConfigMng.Instance.GettemRetrieveRef((int)serverData.retrueve_id);
			}
			return refData;
		}
	}

	/// <summary>
	/// 资源找回的ID
	/// <para>返回服务器端发送的资源找回ID</para>
	/// </summary>
	public int ConfigID
	{
		// Returns -1 rather than 0 when server data is missing, unlike the other getters.
		get { return serverData == null ?-1 : (int)serverData.retrueve_id; }
	}
	/// <summary>
	/// 玩法名称
	/// </summary> 
	public string PlayWayName
	{
		get { return RefData == null ? string.Empty : RefData.name; }
	}

	/// <summary>
	/// 资源找回剩余次数
	/// </summary>
	public int SystemTimes
	{
		get { return serverData == null ? 0 : (int)serverData.retrueve_time; }
	}

	/// <summary>
	/// 图标
	/// </summary>
	public string IconWay
	{
		get { return RefData == null ? string.Empty : RefData.pic; }
	}

	/// <summary>
	/// 拥有Label Id
	/// </summary>
	public int AId
	{
		get { return RefData == null ? 0 : RefData.aReward; }
	}
	/// <summary>
	/// 拥有 Label 值
	/// </summary>
	public string ALabel
	{
		get {
			// aLabel keeps the last name found, so a later failed lookup returns that earlier
			// name, or empty if none was ever found.
			EquipmentRef E = ConfigMng.Instance.GetEquipmentRef(AId);
			if (E != null)
			{
				aLabel = E.name;
			}
			return aLabel == null ? string.Empty : aLabel; 
		}
	}
	/// <summary>
	/// 拥有Label值
	/// </summary>
	public int ALabelValue
	{
		get { return RefData == null ? 0 : RefData.aNumber; }
	}

	/// <summary>
	/// 花费的Label Id
	/// </summary>
	public int SId{

		get { return  RefData== null ? 0 : RefData.sReward; }
	}

	/// <summary>
	/// 获得的Label
	/// </summary>
	public string SLabel{

		get {
			// Same as ALabel: sLabel keeps the last name found.
			EquipmentRef E= ConfigMng.Instance.GetEquipmentRef(SId);
			if (E != null)
			{
				sLabel = E.name;
			}
			return sLabel == null ? string.Empty : sLabel; 
		}
	}

	/// <summary>
	/// 花费Label的值
	/// </summary>
	public int SLabelValue{
		get { return RefData == null ? 0 : RefData.sNumber; }

	}

	/// <summary>
	/// 需要的金币值
	/// </summary>
	public int NeedCoin
	{
		// The coin cost comes from the a-side aSpend field, while NeedDiamond reads the s-side
		// sSpend.
		get { return RefData == null ? 0 : RefData.aSpend; }
	}

	/// <summary>
	/// 需要的钻石数
	/// </summary>
	public int NeedDiamond
	{
		get
		{
			return RefData == null ? 0 : RefData.sSpend;
		}
	}

	
}
