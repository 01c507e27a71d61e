/*
 * Builds the recharge tier list from the config table in Init, leaving out LimitGiftID, and tracks
 * server-sent double states separately in rechargeDoubleList, together with the LimitNum count.
 * The 0xd607 handler replaces that double list wholesale and recounts LimitNum. The 0xd232 handler
 * updates one tier through GetRechargeDoubleById, which creates an entry on a miss. CreateNew
 * reuses GameCenter.rechargeMng, unregistering before Init clears and reloads.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 充值：充值档位、各档位的双倍钻石机会与充值结果
/// </summary>
public class RechargeMng
{
	/// <summary>限时礼包在充值表中的ID</summary>
	public const int LimitGiftID = 101;

	/// <summary>充值表的档位</summary>
	public List<RechargeInfo> rechargeInfoList = new List<RechargeInfo>();
	/// <summary>服务端下发的各档位双倍状态</summary>
	protected List<RechargeInfo> rechargeDoubleList = new List<RechargeInfo>();

	/// <summary>限时礼包已购买的次数</summary>
	public int LimitNum;

	public Action OnRechargeDoubleUpdate;
	public Action OnRechargeSuccEvent;

	public static RechargeMng CreateNew(MainPlayerMng _mng)
	{
		RechargeMng mng = GameCenter.rechargeMng;
		if (mng == null)
			mng = new RechargeMng();
		else
			mng.UnRegist();
		mng.Init();
		return mng;
	}

	protected void Init()
	{
		rechargeInfoList.Clear();
		rechargeDoubleList.Clear();
		LimitNum = 0;
		FDictionary table = ConfigMng.Instance.GetRechargeRefTable();
		if (table != null)
		{
			foreach (ChargeRef item in table.Values)
			{
				// The limit gift is kept out of rechargeInfoList; its purchases are counted in
				// LimitNum instead.
				if (item.id != LimitGiftID)
					rechargeInfoList.Add(new RechargeInfo(item));
			}
		}
		MsgHander.Regist(0xd607, S2C_GotRechargeDouble);
		MsgHander.Regist(0xd232, S2C_GotRechargeSucc);
	}

	protected void UnRegist()
	{
		MsgHander.UnRegist(0xd607, S2C_GotRechargeDouble);
		MsgHander.UnRegist(0xd232, S2C_GotRechargeSucc);
	}

	protected void S2C_GotRechargeDouble(Pt _info)
	{
		pt_recharge_double_info_d607 pt = _info as pt_recharge_double_info_d607;
		if (pt == null) return;
		rechargeDoubleList.Clear();
		// LimitNum is recomputed from this reply alone, with each entry whose id is LimitGiftID
		// adding one; two such entries give 2.
		LimitNum = 0;
		for (int i = 0; i < pt.recharges.Count; i++)
		{
			rechargeDoubleList.Add(new RechargeInfo(pt.recharges[i]));
			if (pt.recharges[i].id == LimitGiftID) LimitNum++;
		}
		if (OnRechargeDoubleUpdate != null) OnRechargeDoubleUpdate();
	}

	protected void S2C_GotRechargeSucc(Pt _info)
	{
		pt_recharge_succ_d232 pt = _info as pt_recharge_succ_d232;
		if (pt == null) return;
		// GetRechargeDoubleById never returns null, so an id absent from the last 0xd607 list gets
		// a new entry that Update then changes.
		GetRechargeDoubleById(pt.recharge_id).Update(pt);
		// Incrementing here keeps LimitNum current between 0xd607 replies, which reset it.
		if (pt.recharge_id == LimitGiftID) LimitNum++;
		if (OnRechargeSuccEvent != null) OnRechargeSuccEvent();
	}

	/// <summary>
	/// 某档位的双倍状态；服务端没有下发的档位还有双倍机会
	/// </summary>
	public RechargeInfo GetRechargeDoubleById(int _id)
	{
		// The lookup is linear over rechargeDoubleList and matches on RechargeID.
		RechargeInfo info = rechargeDoubleList.Find(x => x.RechargeID == _id);
		if (info == null)
		{
			// A missing id gets is_double = 1 and is cached, so later lookups return the same
			// object until the next 0xd607 reply clears the list.
			info = new RechargeInfo(new recharge_list() { id = (uint)_id, is_double = 1 });
			rechargeDoubleList.Add(info);
		}
		return info;
	}

	/// <summary>请求各档位的双倍状态</summary>
	public void C2S_RequestRechargeIsDouble()
	{
		NetMsgMng.SendMsg(new pt_action_d002() { action = 1420 });
	}

	/// <summary>购买某个充值档位</summary>
	public void C2S_RequestRecharge(int _id)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1421, data = (ulong)_id });
	}

	/// <summary>钻石不足：提示并可前往充值界面</summary>
	public void TipRechargeDiamond()
	{
		// Client message 137 with two callbacks: the first opens CHARGEVIP on the RECHARGE page,
		// the second does nothing.
		GameCenter.messageMng.AddClientMsg(137, delegate
		{
			GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE);
		}, delegate { });
	}
}
