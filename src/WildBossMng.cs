/*
 * Tracks field boss state from server messages: status keyed by monster id, next refresh times
 * keyed by distribution id, the watched bosses, and the latest kill or failure result. Each
 * handler updates its store and then raises one Action; the win and fail handlers also switch to
 * their result window. Queries read only these stores plus the boss config table, so their answers
 * change only when a matching message arrives.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 野外BOSS：各BOSS的存活与刷新时间、关注列表、击杀结算
/// </summary>
public class WildBossMng
{
	/// <summary>按怪物ID存的BOSS状态</summary>
	protected Dictionary<int, WildBossInfo> bossInfoDic = new Dictionary<int, WildBossInfo>();
	/// <summary>按分布ID存的下次刷新时间（服务器时间，秒）</summary>
	protected Dictionary<int, int> refreshTimeDic = new Dictionary<int, int>();
	/// <summary>关注（刷新提醒）的BOSS怪物ID</summary>
	protected List<int> screenBossList = new List<int>();
	/// <summary>击杀结算的奖励</summary>
	public List<WildBossInfo> bossWinSettlementList = new List<WildBossInfo>();

	/// <summary>任务栏当前显示的BOSS怪物ID，0 为没有</summary>
	public int CheckBossID;
	/// <summary>上次请求传送的时间（MainPlayerMng.CurTime）</summary>
	public int SynchroTime;
	/// <summary>击杀结算的BOSS怪物ID</summary>
	public int BossID;
	/// <summary>击杀结算的伤害排名，0 为未上榜</summary>
	public int KillRank;
	/// <summary>击杀结算的伤害</summary>
	public int KillBossDamage;
	/// <summary>挑战失败的BOSS怪物ID</summary>
	public int BossFailID;

	public Action OnWildBossInfoUpdate;
	public Action OnWildBossBlackListEvent;
	public Action OnBossWinUpdate;
	public Action OnBossFailUpdate;

	public static WildBossMng CreateNew()
	{
		// An existing GameCenter instance is unregistered before Init so its handlers aren't
		// registered twice.
		WildBossMng mng = GameCenter.wildBossMng;
		if (mng == null)
			mng = new WildBossMng();
		else
			mng.UnRegist();
		mng.Init();
		return mng;
	}

	protected void Init()
	{
		bossInfoDic.Clear();
		refreshTimeDic.Clear();
		screenBossList.Clear();
		bossWinSettlementList.Clear();
		CheckBossID = 0;
		MsgHander.Regist(0xd608, S2C_GotWildBossInfo);
		MsgHander.Regist(0xd248, S2C_GotBossBornAndDie);
		MsgHander.Regist(0xd609, S2C_GotScreenList);
		MsgHander.Regist(0xd60a, S2C_GotBossWin);
		MsgHander.Regist(0xd60b, S2C_GotBossFail);
	}

	protected void UnRegist()
	{
		MsgHander.UnRegist(0xd608, S2C_GotWildBossInfo);
		MsgHander.UnRegist(0xd248, S2C_GotBossBornAndDie);
		MsgHander.UnRegist(0xd609, S2C_GotScreenList);
		MsgHander.UnRegist(0xd60a, S2C_GotBossWin);
		MsgHander.UnRegist(0xd60b, S2C_GotBossFail);
	}

	#region 服务端消息
	protected void S2C_GotWildBossInfo(Pt _info)
	{
		pt_wild_boss_info_d608 pt = _info as pt_wild_boss_info_d608;
		if (pt == null) return;
		// Entries are merged, not replaced: bosses and refresh points missing from this message
		// keep their last known values.
		for (int i = 0; i < pt.bosses.Count; i++)
			bossInfoDic[(int)pt.bosses[i].boss_id] = new WildBossInfo(pt.bosses[i]);
		for (int i = 0; i < pt.refresh_times.Count; i++)
			refreshTimeDic[(int)pt.refresh_times[i].distribution_id] = (int)pt.refresh_times[i].time;
		if (OnWildBossInfoUpdate != null) OnWildBossInfoUpdate();
	}

	protected void S2C_GotBossBornAndDie(Pt _info)
	{
		pt_boss_born_and_die_d248 pt = _info as pt_boss_born_and_die_d248;
		if (pt == null) return;
		WildBossInfo info;
		// A boss not seen before gets a new entry carrying only the id and status from this
		// message.
		if (bossInfoDic.TryGetValue(pt.boss_id, out info))
			info.Update(pt);
		else
			bossInfoDic[pt.boss_id] = new WildBossInfo(new boss_ex_info() { boss_id = (uint)pt.boss_id, stat = (uint)pt.stat });
		if (OnWildBossInfoUpdate != null) OnWildBossInfoUpdate();
	}

	protected void S2C_GotScreenList(Pt _info)
	{
		pt_wild_boss_screen_list_d609 pt = _info as pt_wild_boss_screen_list_d609;
		if (pt == null) return;
		// The watch list is replaced on each message, so it matches the server's latest list.
		screenBossList.Clear();
		for (int i = 0; i < pt.boss_ids.Count; i++)
			screenBossList.Add((int)pt.boss_ids[i]);
		if (OnWildBossBlackListEvent != null) OnWildBossBlackListEvent();
	}

	protected void S2C_GotBossWin(Pt _info)
	{
		pt_wild_boss_win_d60a pt = _info as pt_wild_boss_win_d60a;
		if (pt == null) return;
		BossID = (int)pt.boss_id;
		KillRank = (int)pt.rank;
		KillBossDamage = (int)pt.damage;
		// Result fields and rewards are stored before switching to the win window, so the window
		// can read them when it opens.
		bossWinSettlementList.Clear();
		for (int i = 0; i < pt.items.Count; i++)
			bossWinSettlementList.Add(new WildBossInfo(pt.items[i]));
		GameCenter.uIMng.SwitchToUI(GUIType.WILDBOSSWIN);
		if (OnBossWinUpdate != null) OnBossWinUpdate();
	}

	protected void S2C_GotBossFail(Pt _info)
	{
		pt_wild_boss_fail_d60b pt = _info as pt_wild_boss_fail_d60b;
		if (pt == null) return;
		BossFailID = (int)pt.boss_id;
		GameCenter.uIMng.SwitchToUI(GUIType.WILDBOSSFAIL);
		if (OnBossFailUpdate != null) OnBossFailUpdate();
	}
	#endregion

	#region 客户端请求
	/// <summary>请求所有BOSS的状态</summary>
	public void C2S_RequestBossRefresh()
	{
		NetMsgMng.SendMsg(new pt_action_d002() { action = 1430 });
	}

	/// <summary>传送到BOSS处</summary>
	public void C2S_RequestTransBossID(int _bossID)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1431, data = (ulong)_bossID });
	}

	/// <summary>关注BOSS刷新</summary>
	public void C2S_RequestScreenBossID(int _bossID)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1432, data = (ulong)_bossID });
	}

	/// <summary>取消关注</summary>
	public void C2S_RequestCancelBossID(int _bossID)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1433, data = (ulong)_bossID });
	}
	#endregion

	public WildBossInfo GetWildBossInfoById(int _bossID)
	{
		WildBossInfo info;
		// Returns null for a boss that no message has reported yet; ShowCheckBossID checks for
		// this.
		return bossInfoDic.TryGetValue(_bossID, out info) ? info : null;
	}

	public bool CurBossIsScreen(int _bossID)
	{
		return screenBossList.Contains(_bossID);
	}

	/// <summary>
	/// 任务栏显示的BOSS：先找已关注且存活的，再按配置顺序找存活的，都没有为0
	/// </summary>
	public int ShowCheckBossID()
	{
		// Watched bosses are checked in watch-list order, so the first alive one is returned.
		for (int i = 0; i < screenBossList.Count; i++)
		{
			WildBossInfo info = GetWildBossInfoById(screenBossList[i]);
			if (info != null && info.BossIsAlive) return screenBossList[i];
		}
		FDictionary table = ConfigMng.Instance.GetWildBossRefTable();
		if (table != null)
		{
			int id = 0, bossId = 0;
			foreach (BossWildRef item in table.Values)
			{
				WildBossInfo info = GetWildBossInfoById(item.bossId);
				// The fallback picks the alive boss with the smallest row id, not the first one
				// enumerated; e.g. rows 3 and 5 alive and row 1 dead returns row 3's boss.
				if (info != null && info.BossIsAlive && (id == 0 || item.id < id))
				{
					id = item.id;
					bossId = item.bossId;
				}
			}
			// If the table has rows but none of their bosses is alive, bossId is still 0.
			return bossId;
		}
		return 0;
	}

	/// <summary>
	/// 某个刷新点的下次刷新时间（时:分），服务端没有下发时为空
	/// </summary>
	public string BossRefTimes(int _distributionId)
	{
		int time;
		if (!refreshTimeDic.TryGetValue(_distributionId, out time) || time <= 0) return string.Empty;
		// The stored value is Unix seconds shown in local time; e.g. 3600 is 01:00 UTC and reads
		// 09:00 on a UTC+8 device.
		DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(time).ToLocalTime();
		return dt.ToString("HH:mm");
	}
}
