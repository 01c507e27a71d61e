/*
 * Holds relic state keyed by relic ID, the relic whose skill is active and the sword level, all
 * driven by server handlers registered in Init. The 0xd610 list reply rebuilds the dictionary and
 * rebinds CurRelicInfo. Single-relic replies update an existing entry in place and are ignored for
 * unknown IDs. Every handler that accepts its message ends with Refresh, raising OnRefreshEvent.
 * The C2S methods only send action requests and change no local state. CreateNew reuses
 * GameCenter.relicMng, unregistering before Init resets its fields.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 遗物与战剑：所有遗物的等级、碎片与修复，激活的遗物技能，战剑等级
/// </summary>
public class RelicMng
{
	/// <summary>所有遗物，按遗物ID（1 起）存放，由服务端的遗物列表建立</summary>
	public Dictionary<int, RelicInfo> RelicInfoDictionary = new Dictionary<int, RelicInfo>();
	/// <summary>激活技能的遗物ID，0 为没有</summary>
	public int ShowActId;
	/// <summary>战剑等级</summary>
	public int RubbishSwordLev;
	/// <summary>升级界面正在查看的遗物</summary>
	public RelicInfo CurRelicInfo;
	/// <summary>遗物界面点了激活（界面打开时清掉）</summary>
	public bool isActive;

	/// <summary>遗物数据有变化，遗物界面重画</summary>
	public Action OnRefreshEvent;
	/// <summary>遗物激活成功</summary>
	public Action OnChangeRelicEvent;
	/// <summary>遗物升级或修复成功</summary>
	public Action OnUpOrFixRelicEvent;

	/// <summary>
	/// Number of entries from the latest 0xd610 list; single-relic replies never add entries.
	/// </summary>
	public int AllCount
	{
		get { return RelicInfoDictionary.Count; }
	}

	/// <summary>当前等级的战剑</summary>
	public SwordInfo CurSword
	{
		// Built from RubbishSwordLev on every read; nothing is cached.
		get { return new SwordInfo(RubbishSwordLev); }
	}

	public static RelicMng CreateNew(MainPlayerMng _mng)
	{
		RelicMng mng = GameCenter.relicMng;
		if (mng == null)
			mng = new RelicMng();
		else
			mng.UnRegist();
		mng.Init();
		return mng;
	}

	protected void Init()
	{
		RelicInfoDictionary.Clear();
		ShowActId = 0;
		RubbishSwordLev = 0;
		CurRelicInfo = null;
		isActive = false;
		MsgHander.Regist(0xd610, S2C_GotRelicList);
		MsgHander.Regist(0xd01a, S2C_GotRelic);
		MsgHander.Regist(0xd01b, S2C_GotRelicLev);
		MsgHander.Regist(0xd263, S2C_GotRelicRecover);
		MsgHander.Regist(0xd611, S2C_GotSkillAct);
		MsgHander.Regist(0xd612, S2C_GotSwordLev);
	}

	protected void UnRegist()
	{
		MsgHander.UnRegist(0xd610, S2C_GotRelicList);
		MsgHander.UnRegist(0xd01a, S2C_GotRelic);
		MsgHander.UnRegist(0xd01b, S2C_GotRelicLev);
		MsgHander.UnRegist(0xd263, S2C_GotRelicRecover);
		MsgHander.UnRegist(0xd611, S2C_GotSkillAct);
		MsgHander.UnRegist(0xd612, S2C_GotSwordLev);
	}

	protected RelicInfo GetRelic(uint _id)
	{
		RelicInfo info;
		// The uint ID is cast to int to match the key; an unknown ID gives null instead of
		// throwing.
		return RelicInfoDictionary.TryGetValue((int)_id, out info) ? info : null;
	}

	protected void Refresh()
	{
		if (OnRefreshEvent != null) OnRefreshEvent();
	}

	#region 服务端消息
	protected void S2C_GotRelicList(Pt _info)
	{
		pt_lost_list_d610 pt = _info as pt_lost_list_d610;
		if (pt == null) return;
		RelicInfoDictionary.Clear();
		for (int i = 0; i < pt.losts.Count; i++)
			RelicInfoDictionary[(int)pt.losts[i].lost_id] = new RelicInfo(pt.losts[i]);
		if (CurRelicInfo != null)
			CurRelicInfo = GetRelic((uint)CurRelicInfo.ID);
		ShowActId = (int)pt.show_act_id;
		RubbishSwordLev = (int)pt.sword_lev;
		Refresh();
	}

	protected void S2C_GotRelic(Pt _info)
	{
		pt_lost_item_get_d01a pt = _info as pt_lost_item_get_d01a;
		// A packet of the wrong type or an unknown relic is dropped with no events raised.
		RelicInfo info = pt == null ? null : GetRelic(pt.lost_id);
		if (info == null) return;
		info.Update(pt);
		if (OnChangeRelicEvent != null) OnChangeRelicEvent();
		Refresh();
	}

	protected void S2C_GotRelicLev(Pt _info)
	{
		pt_lost_item_lev_d01b pt = _info as pt_lost_item_lev_d01b;
		RelicInfo info = pt == null ? null : GetRelic(pt.lost_id);
		if (info == null) return;
		info.Update(pt);
		if (OnUpOrFixRelicEvent != null) OnUpOrFixRelicEvent();
		Refresh();
	}

	protected void S2C_GotRelicRecover(Pt _info)
	{
		pt_lost_item_recover_d263 pt = _info as pt_lost_item_recover_d263;
		RelicInfo info = pt == null ? null : GetRelic(pt.lost_id);
		if (info == null) return;
		info.Update(pt);
		if (OnUpOrFixRelicEvent != null) OnUpOrFixRelicEvent();
		Refresh();
	}

	protected void S2C_GotSkillAct(Pt _info)
	{
		pt_lost_skill_act_d611 pt = _info as pt_lost_skill_act_d611;
		if (pt == null) return;
		ShowActId = (int)pt.show_act_id;
		// Skill activation raises OnUpOrFixRelicEvent, not OnChangeRelicEvent, before the refresh.
		if (OnUpOrFixRelicEvent != null) OnUpOrFixRelicEvent();
		Refresh();
	}

	protected void S2C_GotSwordLev(Pt _info)
	{
		pt_rubbish_sword_lev_d612 pt = _info as pt_rubbish_sword_lev_d612;
		if (pt == null) return;
		RubbishSwordLev = (int)pt.lev;
		Refresh();
	}
	#endregion

	#region 客户端请求
	/// <summary>请求遗物列表</summary>
	public void C2S_RequestNeedItemNum()
	{
		NetMsgMng.SendMsg(new pt_action_d002() { action = 1480 });
	}

	/// <summary>激活（领取）遗物</summary>
	public void C2S_RequestGetRelic(RelicInfo _info)
	{
		// A null relic sends nothing; otherwise its ID travels widened to ulong in data.
		if (_info == null) return;
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1481, data = (ulong)_info.ID });
	}

	/// <summary>升级遗物</summary>
	public void C2S_RequestUpRelic(int _id)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1482, data = (ulong)_id });
	}

	/// <summary>修复遗物</summary>
	public void C2S_RequireFix(int _id)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1483, data = (ulong)_id });
	}

	/// <summary>激活遗物技能</summary>
	public void C2S_RequesSkillAct(int _id)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1484, data = (ulong)_id });
	}

	/// <summary>取消激活遗物技能</summary>
	public void C2S_RequesDisAct(int _id)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1485, data = (ulong)_id });
	}

	/// <summary>升级战剑</summary>
	public void C2S_RequireSwordUp()
	{
		NetMsgMng.SendMsg(new pt_action_d002() { action = 1486 });
	}
	#endregion
}
