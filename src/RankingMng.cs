/*
 * Keeps one list and one update callback per RankingDataType, picked by the parallel switches
 * GetList and GetEvent, whose default branches send any unlisted value to the box list and event.
 * C2S_RequestRankDate records the type in RanklistID and sends the request. S2C_GotRankList,
 * registered for 0xd1a0, rebuilds the matching list, sorts it, mirrors the two military-honor
 * lists into rank-keyed dictionaries and then fires that type's event. CreateNew reuses an
 * existing GameCenter.rankingMng, clearing and re-registering it.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 排行榜：按榜请求（pt_action_int_d003，data 为 RankingDataType），服务器回 pt_ranklist_d1a0，
/// 整榜替换对应列表并发该榜的更新事件；MyRanking 是最近一次回包里自己的名次（0 为未上榜）。
/// </summary>
public class RankingMng
{
	/// <summary>请求排行榜的操作码</summary>
	public const int RequestRankAction = 1120;

	/// <summary>
	/// Each list is cleared and refilled in place by S2C_GotRankList for its own type, so UI
	/// holding a reference sees new contents; UnRegist empties all of them.
	/// </summary>
	public List<RankingInfo> levList = new List<RankingInfo>();
	public List<RankingInfo> wealthList = new List<RankingInfo>();
	public List<RankingInfo> achievementList = new List<RankingInfo>();
	public List<RankingInfo> worldFightList = new List<RankingInfo>();
	public List<RankingInfo> campFightList = new List<RankingInfo>();
	public List<RankingInfo> campFightThreeList = new List<RankingInfo>();
	public List<RankingInfo> entourageFightList = new List<RankingInfo>();
	public List<RankingInfo> warriorList = new List<RankingInfo>();
	public List<RankingInfo> knightList = new List<RankingInfo>();
	public List<RankingInfo> mageList = new List<RankingInfo>();
	public List<RankingInfo> campHonorList = new List<RankingInfo>();
	public List<RankingInfo> campHonorThreeList = new List<RankingInfo>();
	public List<RankingInfo> militaryHonorList = new List<RankingInfo>();
	public List<RankingInfo> militaryHonorThreeList = new List<RankingInfo>();
	public List<RankingInfo> arenaList = new List<RankingInfo>();
	public List<RankingInfo> admiredList = new List<RankingInfo>();
	public List<RankingInfo> boxList = new List<RankingInfo>();

	/// <summary>
	/// Plain Action fields, so assigning with = replaces any earlier subscriber; each is read
	/// through GetEvent and invoked only when non-null.
	/// </summary>
	public Action OnLevUpdate;
	public Action OnWealthUpdate;
	public Action OnAchievementUpdate;
	public Action OnWorldFightUpdate;
	public Action OnCampFightUpdate;
	public Action OnCampFightThreeUpdate;
	public Action OnEntourageFightUpdate;
	public Action OnWarriorUpdate;
	public Action OnKnightUpdate;
	public Action OnMageUpdate;
	public Action OnCampHonorUpdate;
	public Action OnCampHonorThreeUpdate;
	public Action OnMilitaryHonorUpdate;
	public Action OnMilitaryHonorThreeUpdate;
	public Action OnArenaUpdate;
	public Action OnAdmiredUpdate;
	public Action OnBoxUpdate;

	/// <summary>
	/// Only the two military-honor types fill these; UnRegist clears both along with the lists.
	/// </summary>
	protected FDictionary militaryHonorDic = new FDictionary();
	protected FDictionary militaryHonorThreeDic = new FDictionary();

	/// <summary>当前选中的榜（RankingDataType 的值），请求时记下</summary>
	public int RanklistID;
	/// <summary>自己在最近一次收到的榜上的名次，0 为未上榜</summary>
	public int MyRanking;

	/// <summary>阵营二的军团功勋榜，名次为键，按名次先后放入</summary>
	public FDictionary MilitaryHonorDic { get { return militaryHonorDic; } }
	/// <summary>阵营三的军团功勋榜</summary>
	public FDictionary MilitaryHonorThreeDic { get { return militaryHonorThreeDic; } }

	/// <summary>
	/// When GameCenter.rankingMng exists, the same instance is returned after UnRegist resets it
	/// and Init registers again, so existing references see the reset; otherwise a new instance is
	/// built, relying on its field initializers for empty state.
	/// </summary>
	public static RankingMng CreateNew()
	{
		if (GameCenter.rankingMng == null)
		{
			RankingMng mng = new RankingMng();
			mng.Init();
			return mng;
		}
		GameCenter.rankingMng.UnRegist();
		GameCenter.rankingMng.Init();
		return GameCenter.rankingMng;
	}

	/// <summary>
	/// Init only registers the handler; all state reset happens in UnRegist.
	/// </summary>
	protected void Init()
	{
		MsgHander.Regist(0xd1a0, S2C_GotRankList);
	}

	protected void UnRegist()
	{
		MsgHander.UnRegist(0xd1a0, S2C_GotRankList);
		// Walks every defined RankingDataType, so each list reachable through GetList is emptied,
		// the box list possibly more than once.
		foreach (RankingDataType t in Enum.GetValues(typeof(RankingDataType)))
			GetList(t).Clear();
		militaryHonorDic.Clear();
		militaryHonorThreeDic.Clear();
		RanklistID = 0;
		MyRanking = 0;
	}

	public void C2S_RequestRankDate(RankingDataType _type)
	{
		// RanklistID is set at send time, not when the reply arrives, so it reflects the last
		// request even if a reply for another type comes in.
		RanklistID = (int)_type;
		// The enum's integer value travels widened to ulong in data.
		NetMsgMng.SendMsg(new pt_action_int_d003 { action = RequestRankAction, data = (ulong)_type });
	}

	protected void S2C_GotRankList(Pt _pt)
	{
		pt_ranklist_d1a0 info = _pt as pt_ranklist_d1a0;
		// A reply of another type, or one whose type is not a defined RankingDataType, is dropped
		// before anything changes, MyRanking included.
		if (info == null || !Enum.IsDefined(typeof(RankingDataType), (int)info.type)) return;
		RankingDataType type = (RankingDataType)info.type;
		// MyRanking is overwritten by every accepted reply whatever its type, so it belongs to the
		// most recently received list, which may differ from RanklistID.
		MyRanking = (int)info.my_rank;
		List<RankingInfo> list = GetList(type);
		list.Clear();
		for (int i = 0; i < info.ranklist.Count; i++)
			list.Add(new RankingInfo(info.ranklist[i], type));
		// Sorting comes before the dictionary fill, so entries are put in by ascending Rank
		// regardless of the order in the reply.
		list.Sort(RankComparer.Instance);
		// Only the two military-honor types get a dictionary mirror; every other type leaves dic
		// null and skips the block.
		FDictionary dic = type == RankingDataType.MilitaryHonorTwo ? militaryHonorDic
			: type == RankingDataType.MilitaryHonorThree ? militaryHonorThreeDic : null;
		if (dic != null)
		{
			dic.Clear();
			for (int i = 0; i < list.Count; i++)
				dic[list[i].Rank] = list[i];
		}
		// The event fires only after the list and any dictionary are complete, so handlers read
		// finished data.
		Action evt = GetEvent(type);
		if (evt != null) evt();
	}

	protected List<RankingInfo> GetList(RankingDataType _type)
	{
		// Keep the cases aligned with GetEvent; any value without a case falls to boxList.
		switch (_type)
		{
			case RankingDataType.Lev: return levList;
			case RankingDataType.Wealth: return wealthList;
			case RankingDataType.Achievement: return achievementList;
			case RankingDataType.WorldFight: return worldFightList;
			case RankingDataType.CampFightTwo: return campFightList;
			case RankingDataType.CampFightThree: return campFightThreeList;
			case RankingDataType.EntourageFight: return entourageFightList;
			case RankingDataType.Warrior: return warriorList;
			case RankingDataType.Knight: return knightList;
			case RankingDataType.Mage: return mageList;
			case RankingDataType.CampHonorTwo: return campHonorList;
			case RankingDataType.CampHonorThree: return campHonorThreeList;
			case RankingDataType.MilitaryHonorTwo: return militaryHonorList;
			case RankingDataType.MilitaryHonorThree: return militaryHonorThreeList;
			case RankingDataType.Arena: return arenaList;
			case RankingDataType.Admired: return admiredList;
			default: return boxList;
		}
	}

	protected Action GetEvent(RankingDataType _type)
	{
		// Must pick the event of the same ranking GetList picks for each type; any value without a
		// case falls to OnBoxUpdate.
		switch (_type)
		{
			case RankingDataType.Lev: return OnLevUpdate;
			case RankingDataType.Wealth: return OnWealthUpdate;
			case RankingDataType.Achievement: return OnAchievementUpdate;
			case RankingDataType.WorldFight: return OnWorldFightUpdate;
			case RankingDataType.CampFightTwo: return OnCampFightUpdate;
			case RankingDataType.CampFightThree: return OnCampFightThreeUpdate;
			case RankingDataType.EntourageFight: return OnEntourageFightUpdate;
			case RankingDataType.Warrior: return OnWarriorUpdate;
			case RankingDataType.Knight: return OnKnightUpdate;
			case RankingDataType.Mage: return OnMageUpdate;
			case RankingDataType.CampHonorTwo: return OnCampHonorUpdate;
			case RankingDataType.CampHonorThree: return OnCampHonorThreeUpdate;
			case RankingDataType.MilitaryHonorTwo: return OnMilitaryHonorUpdate;
			case RankingDataType.MilitaryHonorThree: return OnMilitaryHonorThreeUpdate;
			case RankingDataType.Arena: return OnArenaUpdate;
			case RankingDataType.Admired: return OnAdmiredUpdate;
			default: return OnBoxUpdate;
		}
	}
}
