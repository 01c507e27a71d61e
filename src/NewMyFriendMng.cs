/*
 * Keeps the client's friend, enemy, blacklist, thumbs-up history and recommendation tables from
 * server packets. CreateNew builds a manager or reuses GameCenter's, and Init registers three
 * MsgHander handlers and clears every table. Each handler casts its packet, edits the
 * dictionaries, rebuilds the display lists from the dictionary values and raises the matching
 * Action. The friends packet also carries enemies and history. The Check methods answer by name
 * from the lists or by id from the dictionaries.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 好友、仇人、黑名单、点赞历史和推荐名单（服务器回包在这里落地；请求仍由 MyFriendMng 发出）。
/// 每类一个以 uid（历史为时间）为键的字典和一个供界面显示的列表，列表总由字典重建。
/// </summary>
public class NewMyFriendMng
{
	protected FDictionary friendsDic = new FDictionary();
	protected FDictionary enemyDic = new FDictionary();
	protected FDictionary blackListDic = new FDictionary();
	protected FDictionary historyDic = new FDictionary();
	protected FDictionary recommendDic = new FDictionary();

	public List<FriendsData> myFriendsList = new List<FriendsData>();
	public List<EnemyData> myEnemyList = new List<EnemyData>();
	public List<BlacklistData> blackList = new List<BlacklistData>();
	public List<HistoryData> historyList = new List<HistoryData>();
	public List<RecommendData> recommendList = new List<RecommendData>();

	public Action OnMyFriendsInfoUpdate;
	public Action OnMyEnemyInfoUpdate;
	public Action OnBlackListInfoUpdate;
	public Action OnHistoryInfoUpdate;
	public Action OnRecommendFriendsUpdate;

	/// <summary>
	/// 登录后又收到了新的历史记录（主界面据此亮出历史按钮，点开后清掉）
	/// </summary>
	public bool HasHistory;

	protected int myselfPraise;
	protected int myPraiseNum;

	public FDictionary EnemyDictionary { get { return enemyDic; } }
	public FDictionary HistoryDictionary { get { return historyDic; } }
	public FDictionary BlackListDic { get { return blackListDic; } }
	public FDictionary RecommendFriendsDic { get { return recommendDic; } }
	/// <summary>自己被赞的次数</summary>
	public int MyselfPraise { get { return myselfPraise; } }
	/// <summary>本周已用的点赞次数</summary>
	public int MyPraiseNum { get { return myPraiseNum; } }

	/// <summary>
	/// Reusing the existing instance keeps the listeners attached to its Action fields, while
	/// UnRegist and then Init drop and re-add the handlers and empty the tables.
	/// </summary>
	public static NewMyFriendMng CreateNew(MainPlayerMng _main)
	{
		if (GameCenter.newMyFriendMng == null)
		{
			NewMyFriendMng mng = new NewMyFriendMng();
			mng.Init();
			return mng;
		}
		GameCenter.newMyFriendMng.UnRegist();
		GameCenter.newMyFriendMng.Init();
		return GameCenter.newMyFriendMng;
	}

	protected void Init()
	{
		// Each id is the message id of the packet class its handler casts to, such as
		// pt_friends_info_d107 for 0xd107.
		MsgHander.Regist(0xd107, S2C_GotFriendsInfo);
		MsgHander.Regist(0xd109, S2C_GotRecommendFriends);
		MsgHander.Regist(0xd181, S2C_GotBlackList);
		Clear();
	}

	protected void UnRegist()
	{
		MsgHander.UnRegist(0xd107, S2C_GotFriendsInfo);
		MsgHander.UnRegist(0xd109, S2C_GotRecommendFriends);
		MsgHander.UnRegist(0xd181, S2C_GotBlackList);
		Clear();
	}

	void Clear()
	{
		friendsDic.Clear(); myFriendsList.Clear();
		enemyDic.Clear(); myEnemyList.Clear();
		blackListDic.Clear(); blackList.Clear();
		historyDic.Clear(); historyList.Clear();
		recommendDic.Clear(); recommendList.Clear();
		myselfPraise = 0;
		myPraiseNum = 0;
		HasHistory = false;
	}

	/// <summary>
	/// add_or_remove：1 为整表（好友合并、仇人重建），2 为删除所列的人，3 为更新所列的人
	/// </summary>
	protected void S2C_GotFriendsInfo(Pt _pt)
	{
		pt_friends_info_d107 info = _pt as pt_friends_info_d107;
		if (info == null) return;
		// Both counts are taken from every packet, whatever its mode.
		myselfPraise = (int)info.by_thumb_up_num;
		myPraiseNum = (int)info.thumb_up_num;
		int mode = (int)info.add_or_remove;
		string myName = GameCenter.mainPlayerMng.MainPlayerInfo.Name;

		for (int i = 0; i < info.friends_info.Count; i++)
		{
			friends_info f = info.friends_info[i];
			// Entries carrying the main player's own name are skipped in every mode.
			if (f.name == myName) continue;
			if (mode == 2)
				friendsDic.Remove((int)f.uid);
			else
			{
				// Modes 1 and 3 both add or replace by uid, and friendsDic is not emptied first,
				// so a full list merges with the friends already held.
				friendsDic[(int)f.uid] = new FriendsData(f);
				// 成了好友就不再推荐
				if (recommendDic.Remove((int)f.uid))
					Rebuild(recommendDic, recommendList);
			}
		}
		Rebuild(friendsDic, myFriendsList);
		// Sorted again after each rebuild because Rebuild follows the dictionary's enumeration
		// order.
		myFriendsList.Sort(CompareFriends);
		if (OnMyFriendsInfoUpdate != null) OnMyFriendsInfoUpdate();

		// Only a full list empties the enemies, so mode 1 replaces them while modes 2 and 3 edit
		// them in place.
		if (mode == 1) enemyDic.Clear();
		for (int i = 0; i < info.enemy_info.Count; i++)
		{
			enemy_info e = info.enemy_info[i];
			if (e.name == myName) continue;
			if (mode == 2)
				enemyDic.Remove((int)e.uid);
			else
				enemyDic[(int)e.uid] = new EnemyData(e);
		}
		Rebuild(enemyDic, myEnemyList);
		// A mode 2 or 3 packet with no enemies does not notify the enemy view.
		if (info.enemy_info.Count > 0 || mode == 1)
		{
			if (OnMyEnemyInfoUpdate != null) OnMyEnemyInfoUpdate();
		}

		bool newHistory = false;
		for (int i = 0; i < info.history_info_list.Count; i++)
		{
			history_info_list h = info.history_info_list[i];
			// History is keyed by its time cast to int. A time already held is skipped, so of two
			// records with the same time only the first is kept, and mode 2 removes no history.
			if (historyDic.ContainsKey((int)h.time)) continue;
			historyDic[(int)h.time] = new HistoryData(h);
			newHistory = true;
		}
		if (newHistory)
		{
			Rebuild(historyDic, historyList);
			// The full list sent at login fills history without setting HasHistory; only later
			// packets set it.
			if (mode != 1) HasHistory = true;
			if (OnHistoryInfoUpdate != null) OnHistoryInfoUpdate();
		}
	}

	/// <summary>
	/// 推荐名单每次整表替换
	/// </summary>
	protected void S2C_GotRecommendFriends(Pt _pt)
	{
		pt_recommend_friends_list_d109 info = _pt as pt_recommend_friends_list_d109;
		if (info == null) return;
		recommendDic.Clear();
		for (int i = 0; i < info.relation_info.Count; i++)
		{
			relation_info r = info.relation_info[i];
			// Repeated uids in the packet and players already in friendsDic are left out.
			if (!recommendDic.ContainsKey((int)r.uid) && !friendsDic.ContainsKey((int)r.uid))
				recommendDic[(int)r.uid] = new RecommendData(r);
		}
		Rebuild(recommendDic, recommendList);
		if (OnRecommendFriendsUpdate != null) OnRecommendFriendsUpdate();
	}

	/// <summary>
	/// 黑名单每次整表替换
	/// </summary>
	protected void S2C_GotBlackList(Pt _pt)
	{
		pt_blacklist_info_d181 info = _pt as pt_blacklist_info_d181;
		if (info == null) return;
		blackListDic.Clear();
		for (int i = 0; i < info.blacklist_list.Count; i++)
		{
			blacklist_list b = info.blacklist_list[i];
			// Of repeated uids, the first entry in the packet is kept.
			if (!blackListDic.ContainsKey((int)b.blacklist_uid))
				blackListDic[(int)b.blacklist_uid] = new BlacklistData(b);
		}
		Rebuild(blackListDic, blackList);
		if (OnBlackListInfoUpdate != null) OnBlackListInfoUpdate();
	}

	static void Rebuild<T>(FDictionary _dic, List<T> _list) where T : class
	{
		// The list is emptied and refilled in dictionary enumeration order, and a value that is
		// not a T is added as null.
		_list.Clear();
		foreach (object v in _dic.Values)
			_list.Add(v as T);
	}

	/// <summary>在线的在前，同状态按等级从高到低</summary>
	static int CompareFriends(FriendsData _x, FriendsData _y)
	{
		// bool.CompareTo ranks true above false, so comparing y with x puts online friends first:
		// an online x against an offline y gives -1.
		int c = _y.friendsState.CompareTo(_x.friendsState);
		return c != 0 ? c : _y.friendsLev.CompareTo(_x.friendsLev);
	}

	FriendsData GetFriendByName(string _name)
	{
		// Name lookups scan the display list, so they see the table as of its last rebuild.
		for (int i = 0; i < myFriendsList.Count; i++)
		{
			if (myFriendsList[i].friendsName == _name) return myFriendsList[i];
		}
		return null;
	}

	public bool CheckPlayerIsMyFriends(string _name)
	{
		return GetFriendByName(_name) != null;
	}

	public bool CheckPlayerIsMyFriendsByID(ulong _id)
	{
		// The id is cast to int to match the keys stored as (int)uid.
		return friendsDic.ContainsKey((int)_id);
	}

	public bool CheckPlayerIsBalckList(string _name)
	{
		for (int i = 0; i < blackList.Count; i++)
		{
			if (blackList[i].blackListName == _name) return true;
		}
		return false;
	}

	public bool CheckPlayerIsBalckListByID(ulong _id)
	{
		return blackListDic.ContainsKey((int)_id);
	}

	/// <summary>这个好友今天是否已被我赞过（不是好友为 false）</summary>
	public bool CheckPlayerIsPraiseByName(string _name)
	{
		FriendsData f = GetFriendByName(_name);
		return f != null && f.friendsPraise;
	}

	public bool CheckPlayerIsOnlineByName(string _name)
	{
		FriendsData f = GetFriendByName(_name);
		return f != null && f.friendsState;
	}
}
