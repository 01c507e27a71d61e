/*
 * Keeps the main player's VIP gift state: one entry per VIP table row, the levels the server
 * reports as claimed, and the reached but unclaimed levels derived from both. Server messages and
 * VIP level changes all end in UpdateRedPoint, which rebuilds the unclaimed list and raises
 * OnVipRedPointEvent before the message-specific event fires, so listeners of either see current
 * lists.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// VIP特权礼包：各VIP等级的礼包、已领取的等级与可领取的红点
/// </summary>
public class VipRechargeMng
{
	/// <summary>VIP表每一级的礼包</summary>
	public List<VipRechargeInfo> vipChargeList = new List<VipRechargeInfo>();
	/// <summary>已领取礼包的VIP等级</summary>
	public List<int> vipIDList = new List<int>();
	/// <summary>已达到但未领取礼包的VIP等级</summary>
	public List<int> vipRedPointList = new List<int>();
	/// <summary>刚领取成功的VIP等级，-1 表示没有</summary>
	public int VipReceiveID = -1;

	public Action OnVipRewardInfoEvent;
	public Action OnVIPReceiveSuccUpdate;
	public Action OnVipRedPointEvent;

	protected MainPlayerMng mainPlayerMng;

	public static VipRechargeMng CreateNew(MainPlayerMng _mng)
	{
		// Reuses the GameCenter instance and unregisters its handlers first, so a second Init
		// doesn't register them twice.
		VipRechargeMng mng = GameCenter.vipRechargeMng;
		if (mng == null)
			mng = new VipRechargeMng();
		else
			mng.UnRegist();
		mng.Init(_mng);
		return mng;
	}

	protected void Init(MainPlayerMng _mng)
	{
		mainPlayerMng = _mng;
		// All lists are cleared, so claimed levels stay empty until the server sends them again.
		vipChargeList.Clear();
		vipIDList.Clear();
		vipRedPointList.Clear();
		VipReceiveID = -1;
		FDictionary table = ConfigMng.Instance.GetVipRefTable();
		if (table != null)
		{
			foreach (VIPexpRef item in table.Values)
				vipChargeList.Add(new VipRechargeInfo(item, _mng.MainPlayerInfo.Prof));
		}
		MsgHander.Regist(0xd601, S2C_GotVipRewardsInfo);
		MsgHander.Regist(0xd602, S2C_GotVipRewardsSucc);
		_mng.MainPlayerInfo.OnBaseUpdate += OnBaseUpdate;
	}

	protected void UnRegist()
	{
		MsgHander.UnRegist(0xd601, S2C_GotVipRewardsInfo);
		MsgHander.UnRegist(0xd602, S2C_GotVipRewardsSucc);
		if (mainPlayerMng != null && mainPlayerMng.MainPlayerInfo != null)
			mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= OnBaseUpdate;
	}

	protected void OnBaseUpdate(ActorBaseTag _tag, int _value, bool _fromAbility)
	{
		if (_tag == ActorBaseTag.VipLevel)
			UpdateRedPoint();
	}

	protected void S2C_GotVipRewardsInfo(Pt _info)
	{
		pt_vip_rewards_info_d601 pt = _info as pt_vip_rewards_info_d601;
		if (pt == null) return;
		// The info message replaces the claimed list wholesale, while the success message only
		// adds one level and skips it if already present.
		vipIDList.Clear();
		for (int i = 0; i < pt.vip_rewards.Count; i++)
			vipIDList.Add(new VipRechargeInfo(pt.vip_rewards[i]).VipID);
		UpdateRedPoint();
		if (OnVipRewardInfoEvent != null) OnVipRewardInfoEvent();
	}

	protected void S2C_GotVipRewardsSucc(Pt _info)
	{
		pt_vip_rewards_succ_d602 pt = _info as pt_vip_rewards_succ_d602;
		if (pt == null) return;
		VipReceiveID = (int)pt.vip_rewards_id;
		if (!vipIDList.Contains(VipReceiveID))
			vipIDList.Add(VipReceiveID);
		UpdateRedPoint();
		if (OnVIPReceiveSuccUpdate != null) OnVIPReceiveSuccUpdate();
	}

	/// <summary>
	/// 1 到当前VIP等级中还没领取礼包的等级都进红点列表
	/// </summary>
	protected void UpdateRedPoint()
	{
		vipRedPointList.Clear();
		// E.g. table levels 0 to 5, VIP 3 and claimed [1] give [2, 3]; level 0 is never listed,
		// and levels above the current VIP wait for a VipLevel update.
		int curVip = mainPlayerMng == null ? 0 : mainPlayerMng.MainPlayerInfo.CurVipLevel;
		for (int i = 0; i < vipChargeList.Count; i++)
		{
			int lv = vipChargeList[i].Level;
			if (lv > 0 && lv <= curVip && !vipIDList.Contains(lv))
				vipRedPointList.Add(lv);
		}
		if (OnVipRedPointEvent != null) OnVipRedPointEvent();
	}

	/// <summary>请求已领取的VIP礼包</summary>
	public void C2S_RequestVip()
	{
		NetMsgMng.SendMsg(new pt_action_d002() { action = 1400 });
	}

	/// <summary>领取某一级VIP礼包</summary>
	public void C2S_RequestReceiveVIPReward(VipRechargeInfo _info)
	{
		if (_info == null) return;
		// Sends the row's Level as the request data, not its VipID.
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1401, data = (ulong)_info.Level });
	}
}
