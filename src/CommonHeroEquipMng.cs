/*
 * Keeps the claim state of three config-driven reward lists and a list of password red bags in
 * step with server messages, and raises Action callbacks so the UI can redraw. CreateNew reuses
 * the instance in GameCenter when there is one. It unregisters the old handlers, then Init
 * rebuilds the three lists from config for the player's profession and registers five message
 * handlers. Incoming d603 and d604 messages route through SetRewardState by reward type and id.
 * The C2S methods send action codes 1410 to 1412, whose replies come back through those handlers.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 英雄觉醒、装备提升、战力冲刺三个奖励活动，以及口令红包
/// </summary>
public class CommonHeroEquipMng
{
	/// <summary>
	/// Each list holds one entry per config row, in the order the table enumerates them.
	/// SetRewardState looks entries up by ID, so a server id with no row is ignored.
	/// </summary>
	public List<HeroAwakeRewardInfo> heroAwakeInfoList = new List<HeroAwakeRewardInfo>();
	public List<EquipImpRewardInfo> equipImpInfoList = new List<EquipImpRewardInfo>();
	public List<GSRewardInfo> gsRewardInfoList = new List<GSRewardInfo>();
	/// <summary>
	/// Replaced as a whole on every d606 message, so entries are only as current as the last list
	/// the server sent.
	/// </summary>
	protected List<PasswordRedBagInfo> passwordRedList = new List<PasswordRedBagInfo>();

	/// <summary>
	/// Every callback is null-checked before it is invoked, so having no subscriber is fine.
	/// </summary>
	public Action OnHeroAwakeUpdate;
	public Action OnReceiveHeroUpdate;
	public Action OnEquipImpUpdate;
	public Action OnReceiveEquipeUpdate;
	public Action OnGSRewardUpdate;
	public Action OnReceiveGSUpdate;
	public Action OnNewPasswordRedEvent;
	public Action OnPasswordRedStateUpdate;
	public Action OnPasswordRedResultEvent;

	/// <summary>最近一次抢口令红包得到的钻石，0 为没抢到</summary>
	public int DiamondNum;
	/// <summary>该红包已被领取的个数</summary>
	public int RedBagNum;
	/// <summary>该红包的总个数</summary>
	public int RedBagTotalNum;

	/// <summary>
	/// The remaining seconds as received; activitiesTimesAt holds the realtimeSinceStartup reading
	/// taken at that moment.
	/// </summary>
	protected int activitiesTimes;
	protected float activitiesTimesAt;
	/// <summary>活动剩余秒数，从服务端下发时起倒数</summary>
	public int ActivitiesTimes
	{
		// Whole seconds elapsed are subtracted and the result is clamped at zero. For example, 300
		// received at 100.0 gives 300 - 60 = 240 at 160.7, and 0 from 400.0 on. Before any message
		// it is 0.
		get { return Mathf.Max(0, activitiesTimes - (int)(Time.realtimeSinceStartup - activitiesTimesAt)); }
	}

	/// <summary>收到的口令红包（服务端下发的顺序）</summary>
	public List<PasswordRedBagInfo> PasswordRedList
	{
		get { return passwordRedList; }
	}

	/// <summary>有可以抢的口令红包</summary>
	public bool HasNewPasswordRedBag
	{
		// True as soon as any received bag reports CanGot; an empty list gives false.
		get { return passwordRedList.Exists(x => x.CanGot); }
	}

	/// <summary>
	/// UnRegist runs before Init on a reused instance, so each handler stays registered once rather
	/// than twice. Init also clears all four lists.
	/// </summary>
	public static CommonHeroEquipMng CreateNew(MainPlayerMng _mng)
	{
		CommonHeroEquipMng mng = GameCenter.commonHeroEquipMng;
		if (mng == null)
			mng = new CommonHeroEquipMng();
		else
			mng.UnRegist();
		mng.Init(_mng);
		return mng;
	}

	protected void Init(MainPlayerMng _mng)
	{
		// The profession is passed to every info constructor, so the same row can yield different
		// rewards for different professions.
		int prof = _mng.MainPlayerInfo.Prof;
		heroAwakeInfoList.Clear();
		equipImpInfoList.Clear();
		gsRewardInfoList.Clear();
		passwordRedList.Clear();
		FDictionary table = ConfigMng.Instance.GetHeroStarRewardRefTable();
		// A missing table leaves that list empty, and later lookups for that type return null.
		if (table != null)
			foreach (HeroStarRewardRef item in table.Values) heroAwakeInfoList.Add(new HeroAwakeRewardInfo(item, prof));
		table = ConfigMng.Instance.GetEquipImpRewardRefTable();
		if (table != null)
			foreach (EquipImpRewardRef item in table.Values) equipImpInfoList.Add(new EquipImpRewardInfo(item, prof));
		table = ConfigMng.Instance.GetGSRewardRefTable();
		if (table != null)
			foreach (GSRewardRef item in table.Values) gsRewardInfoList.Add(new GSRewardInfo(item, prof));

		// UnRegist must pass these same method groups, or the old handlers stay attached.
		MsgHander.Regist(0xd603, S2C_GotRewardInfo);
		MsgHander.Regist(0xd604, S2C_GotRewardSucc);
		MsgHander.Regist(0xd605, S2C_GotActivitiesTimes);
		MsgHander.Regist(0xd606, S2C_GotPasswordRedList);
		MsgHander.Regist(0xd25a, S2C_GotPasswordRedResult);
	}

	protected void UnRegist()
	{
		MsgHander.UnRegist(0xd603, S2C_GotRewardInfo);
		MsgHander.UnRegist(0xd604, S2C_GotRewardSucc);
		MsgHander.UnRegist(0xd605, S2C_GotActivitiesTimes);
		MsgHander.UnRegist(0xd606, S2C_GotPasswordRedList);
		MsgHander.UnRegist(0xd25a, S2C_GotPasswordRedResult);
	}

	#region 服务端消息
	protected void S2C_GotRewardInfo(Pt _info)
	{
		pt_hero_equip_reward_info_d603 pt = _info as pt_hero_equip_reward_info_d603;
		if (pt == null) return;
		// Rows whose id matches no entry are skipped, because SetRewardState returns null for
		// them.
		for (int i = 0; i < pt.rewards.Count; i++)
			SetRewardState((RewardSystemType)pt.rewards_type, (int)pt.rewards[i].id, (int)pt.rewards[i].state);
		// Only the update callback for this message's type fires. An unknown type updates no list
		// and raises nothing.
		switch ((RewardSystemType)pt.rewards_type)
		{
			case RewardSystemType.HeroAwake: if (OnHeroAwakeUpdate != null) OnHeroAwakeUpdate(); break;
			case RewardSystemType.EquipImp: if (OnEquipImpUpdate != null) OnEquipImpUpdate(); break;
			case RewardSystemType.Gs: if (OnGSRewardUpdate != null) OnGSRewardUpdate(); break;
		}
	}

	protected void S2C_GotRewardSucc(Pt _info)
	{
		pt_hero_equip_reward_succ_d604 pt = _info as pt_hero_equip_reward_succ_d604;
		if (pt == null) return;
		// The entry is marked IsGoted. Its reward list is shown through RandomBoxReward only when
		// the entry exists and the current stage is a PlayGameStage.
		List<EquipmentInfo> rewards = SetRewardState((RewardSystemType)pt.rewards_type, (int)pt.id, (int)RewardState.IsGoted);
		if (rewards != null)
		{
			// gifttype is set before RandomBoxReward runs, so the reward display uses that gift
			// type.
			GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
			PlayGameStage curGame = GameCenter.curGameStage as PlayGameStage;
			if (curGame != null) curGame.RandomBoxReward(rewards);
		}
		switch ((RewardSystemType)pt.rewards_type)
		{
			case RewardSystemType.HeroAwake: if (OnReceiveHeroUpdate != null) OnReceiveHeroUpdate(); break;
			case RewardSystemType.EquipImp: if (OnReceiveEquipeUpdate != null) OnReceiveEquipeUpdate(); break;
			case RewardSystemType.Gs: if (OnReceiveGSUpdate != null) OnReceiveGSUpdate(); break;
		}
	}

	/// <summary>
	/// 设置某一档奖励的状态，返回该档的奖励（找不到时为 null）
	/// </summary>
	protected List<EquipmentInfo> SetRewardState(RewardSystemType _type, int _id, int _state)
	{
		// Each case finds the entry by ID, updates it and returns that entry's RewardList. A type
		// outside the three cases returns null.
		switch (_type)
		{
			case RewardSystemType.HeroAwake:
				HeroAwakeRewardInfo hero = heroAwakeInfoList.Find(x => x.ID == _id);
				if (hero == null) return null;
				hero.UpdataRewardState(_id, _state);
				return hero.RewardList;
			case RewardSystemType.EquipImp:
				EquipImpRewardInfo equip = equipImpInfoList.Find(x => x.ID == _id);
				if (equip == null) return null;
				equip.UpdataRewardState(_id, _state);
				return equip.RewardList;
			case RewardSystemType.Gs:
				GSRewardInfo gs = gsRewardInfoList.Find(x => x.ID == _id);
				if (gs == null) return null;
				gs.UpdataRewardState(_id, _state);
				return gs.RewardList;
		}
		return null;
	}

	protected void S2C_GotActivitiesTimes(Pt _info)
	{
		pt_hero_equip_activity_time_d605 pt = _info as pt_hero_equip_activity_time_d605;
		if (pt == null) return;
		// Recording the receipt time here is what lets ActivitiesTimes count down without further
		// messages.
		activitiesTimes = pt.time;
		activitiesTimesAt = Time.realtimeSinceStartup;
	}

	protected void S2C_GotPasswordRedList(Pt _info)
	{
		pt_pwd_red_list_d606 pt = _info as pt_pwd_red_list_d606;
		if (pt == null) return;
		// Cleared and rebuilt in server order. The new-bag event fires even when the list arrives
		// empty.
		passwordRedList.Clear();
		for (int i = 0; i < pt.reds.Count; i++)
			passwordRedList.Add(new PasswordRedBagInfo(pt.reds[i]));
		if (OnNewPasswordRedEvent != null) OnNewPasswordRedEvent();
	}

	/// <summary>
	/// 抢口令红包的结果：钻石不为0即抢到
	/// </summary>
	protected void S2C_GotPasswordRedResult(Pt _info)
	{
		pt_rev_red_response_d25a pt = _info as pt_rev_red_response_d25a;
		if (pt == null) return;
		// These three fields are set even when no bag with this uid is in the list, so result
		// listeners still get the numbers.
		DiamondNum = (int)pt.diamond;
		RedBagNum = (int)pt.red_num;
		RedBagTotalNum = (int)pt.red_total_num;
		PasswordRedBagInfo info = passwordRedList.Find(x => x.ID == pt.uid);
		if (info != null)
		{
			// A non-zero diamond count means the grab succeeded and goes to UpdateHas; zero goes
			// to UpdateNotRed.
			if (pt.diamond != 0) info.UpdateHas(pt);
			else info.UpdateNotRed(pt);
		}
		// The state event fires before the result event, so state listeners run first.
		if (OnPasswordRedStateUpdate != null) OnPasswordRedStateUpdate();
		if (OnPasswordRedResultEvent != null) OnPasswordRedResultEvent();
	}
	#endregion

	#region 客户端请求
	public void C2S_ReqHeroStarInfo()
	{
		C2S_ReqRewardInfo(RewardSystemType.HeroAwake);
	}

	public void C2S_ReqEquipImpInfo()
	{
		C2S_ReqRewardInfo(RewardSystemType.EquipImp);
	}

	public void C2S_ReqGsRewardInfo()
	{
		C2S_ReqRewardInfo(RewardSystemType.Gs);
	}

	protected void C2S_ReqRewardInfo(RewardSystemType _type)
	{
		// Action 1410 carries the reward type's enum value as its single data field.
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1410, data = (ulong)_type });
	}

	public void C2S_AskGetHeroStarReward(int _id)
	{
		C2S_AskGetReward(RewardSystemType.HeroAwake, _id);
	}

	public void C2S_AskGetEquipImpReward(int _id)
	{
		C2S_AskGetReward(RewardSystemType.EquipImp, _id);
	}

	public void C2S_AskGetGsReward(int _id)
	{
		C2S_AskGetReward(RewardSystemType.Gs, _id);
	}

	protected void C2S_AskGetReward(RewardSystemType _type, int _id)
	{
		// Action 1411 carries the type first and the entry id second.
		NetMsgMng.SendMsg(new pt_action_two_int_d012() { action = 1411, data_One = (ulong)_type, data_Two = (ulong)_id });
	}

	public void C2S_ReqPasswordRedBagInfo()
	{
		// Action 1412 carries no data.
		NetMsgMng.SendMsg(new pt_action_d002() { action = 1412 });
	}
	#endregion

	/// <summary>
	/// 排序后的列表中第一个可领取奖励的位置（从1开始），没有可领取的为0
	/// </summary>
	public int UpdateFirstRewardCanGet(RewardSystemType _type)
	{
		// FindIndex returns -1 when nothing matches, so adding 1 yields 0 for none and 1 for the
		// first entry. For example, states [IsGoted, CanGet, CanGet] give 2.
		switch (_type)
		{
			case RewardSystemType.HeroAwake:
				return heroAwakeInfoList.FindIndex(x => x.RewardState == RewardState.CanGet) + 1;
			case RewardSystemType.EquipImp:
				return equipImpInfoList.FindIndex(x => x.RewardState == RewardState.CanGet) + 1;
			case RewardSystemType.Gs:
				// The fight-power case ignores CanGet. It takes the first entry whose GS is at
				// most the current fight value and that is not yet IsGoted. For example, with
				// fight value 5000 and GS values [3000 already got, 4000, 6000], the result is 2.
				int fight = GameCenter.mainPlayerMng.MainPlayerInfo.CurFightVal;
				return gsRewardInfoList.FindIndex(x => x.GS <= fight && x.RewardState != RewardState.IsGoted) + 1;
		}
		return 0;
	}
}
