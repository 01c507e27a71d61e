using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 13: recharge, VIP, activities, achievements, gifts and malls.
/// </summary>
public class Issue13Tests
{
	[Fact]
	public void RechargeWindowListsPacksAndBuyingSendsRequest()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE);
		Assert.Equal(1420, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_recharge_double_info_d607 { recharges = { new recharge_list { id = 1, is_double = 0 } } });
		VipRechargeMainWnd wnd = GameCenter.uIMng.GetGui<VipRechargeMainWnd>();
		Assert.True(GameHarness.RunUntil(() => wnd.rechargeWnd.grid.GetComponentsInChildren<SingleRecharge>().Length > 0));
		SingleRecharge[] rows = wnd.rechargeWnd.grid.GetComponentsInChildren<SingleRecharge>();
		Assert.Equal(2, rows.Length);
		Assert.Equal("60钻石", rows[0].rechargeName.text);
		Assert.Equal("[b]$6", rows[0].rmb.text);
		Assert.Equal("[b]赠送6钻石", rows[0].des.text);
		Assert.Equal("[b]首充双倍", rows[1].des.text);
		GameHarness.Click(rows[1].rechargeBtn.gameObject);
		pt_action_int_d003 buy = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1421, (int)buy.action);
		Assert.Equal(4UL, buy.data);
	}

	[Fact]
	public void VipTabListsTiersAndShowsPrivilegesOfTheClickedTier()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.VIP);
		Assert.Equal(1400, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_vip_rewards_info_d601());
		VipWnd vip = GameCenter.uIMng.GetGui<VipRechargeMainWnd>().vipWnd;
		SingleVip[] tiers = vip.grid.GetComponentsInChildren<SingleVip>();
		Assert.Equal(new[] { "[b]1", "[b]2" }, System.Array.ConvertAll(tiers, t => t.viplevel.text));
		Assert.Equal("VIP1", vip.vipBagLab.text);
		Assert.False(vip.receiveBtn.activeSelf);
		GameHarness.Click(tiers[1].vipObj);
		Assert.Equal("VIP2", vip.vipBagLab.text);
		Assert.Equal(3, vip.desGrid.GetComponentsInChildren<VipDesSingle>().Length);
	}

	static NpcMallWnd OpenNpcMall()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.NPCSTORE);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(2007, (int)ask.action);
		GameHarness.Deliver(new pt_store_info_d033 { store_id = (uint)ask.data, cell_list = { new store_cell_info { cell_id = 1, config_id = 130001 }, new store_cell_info { cell_id = 2, config_id = 130002 } } });
		return GameCenter.uIMng.GetGui<NpcMallWnd>();
	}

	[Fact]
	public void NpcMallListsGoodsAndBuyingSendsTheRequest()
	{
		NpcMallWnd mall = OpenNpcMall();
		Assert.Equal(2, mall.uiFather.GetComponentsInChildren<NormalMallItem>().Length);
		Assert.Equal("1000", mall.moneyNum.text);
		Assert.Contains("回复药水", mall.nameLab.text);
		Assert.Equal("[b]20", mall.totalPrizeLab.text);
		GameHarness.Click(mall.confirmBtn.gameObject);
		Assert.Equal("确定花费[b]20钻石购买吗？", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		pt_store_buy_d034 buy = GameHarness.Sent<pt_store_buy_d034>();
		Assert.Equal(new uint[] { 8, 1, 1 }, new[] { buy.store_id, buy.cell_id, buy.buy_num });
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = { new item_des { id = 501, type = 70003, num = 1, pos = 1 } } });
		Assert.Equal(1, GameCenter.inventoryMng.GetNumberByID(70003));
	}

	[Fact]
	public void NpcMallRefusesGoodsThePlayerCannotAfford()
	{
		NpcMallWnd mall = OpenNpcMall();
		GameHarness.Click(mall.uiFather.GetComponentsInChildren<NormalMallItem>()[1].gameObject);
		Assert.Contains("高级回复药水", mall.nameLab.text);
		GameHarness.Click(mall.confirmBtn.gameObject);
		Assert.Equal("钻石不足", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		Assert.DoesNotContain(GameHarness.AllSent(), p => p is pt_store_buy_d034);
	}

	[Fact]
	public void FirstChargeShowsPackAndClaimsItOnceCharged()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CHARGEREWARD);
		Assert.Equal(1160, (int)GameHarness.Sent<pt_action_d002>().action);
		ChargeFirstWnd wnd = GameCenter.uIMng.GetGui<ChargeFirstWnd>();
		GameHarness.Deliver(new pt_first_recharge_d14b { recharge_time = 0 });
		Assert.Equal(2, wnd.grid.GetComponentsInChildren<ItemUI>().Length);
		Assert.True(wnd.first.activeSelf);
		Assert.False(wnd.firstReceive.activeSelf);
		GameHarness.Deliver(new pt_first_recharge_d14b { recharge_time = 1, recharge_draw_id = 1, recharge_draw_state = 1 });
		Assert.True(wnd.firstReceive.activeSelf);
		GameHarness.Click(wnd.firstReceive);
		pt_action_int_d003 claim = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1215, (int)claim.action);
		Assert.Equal(1UL, claim.data);
		GameHarness.Deliver(new pt_first_recharge_d14b { recharge_time = 1, recharge_draw_id = 1, recharge_draw_state = 2 });
		Assert.True(wnd.againObj.activeSelf);
		Assert.Equal(3, wnd.grid.GetComponentsInChildren<ItemUI>().Length);
	}

	[Fact]
	public void TimeLimitBagListsPacksBuysOneAndRefusesTheTooDearOne()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.TIMELIMITBAG);
		Assert.Equal(1341, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_flash_gift_bag_info_d418 { flash_gift_bag_list = {
			new flash_gift_bag_list { gift_bag_id = 1, cost_diamond = 60, gift_bag_time = 2, items = { new item_list { item_id = 70003, item_num = 5 } } },
			new flash_gift_bag_list { gift_bag_id = 2, cost_diamond = 5000, gift_bag_time = 1, items = { new item_list { item_id = 70004, item_num = 1 } } } } });
		FullServiceTimeBagUI[] bags = GameCenter.uIMng.GetGui<TimeLimitBagWnd>().grid.GetComponentsInChildren<FullServiceTimeBagUI>();
		Assert.Equal(2, bags.Length);
		FullServiceTimeBagUI cheap = System.Array.Find(bags, b => b.diamondLab.text == "60");
		FullServiceTimeBagUI dear = System.Array.Find(bags, b => b.diamondLab.text == "5000");
		Assert.Equal("0/2", cheap.timesLab.text);
		GameHarness.Click(cheap.buyBtn);
		pt_action_int_d003 buy = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1342, (int)buy.action);
		Assert.Equal(1UL, buy.data);
		GameHarness.Click(dear.buyBtn);
		Assert.Equal("钻石不足，是否前往充值？", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}

	[Fact]
	public void SingleChargeListsTiersAndClaimsTheReachedOne()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_single_recharge_info_d302 { startTime = 1700000000, endTime = 1700600000, singles = {
			new single_des { type = 60, max_times = 2, get_times = 1, pick_times = 0, products = { new single_des__products { item_id = 70003, item_num = 2 } } },
			new single_des { type = 300, max_times = 1, get_times = 0, products = { new single_des__products { item_id = 70004, item_num = 1 } } } } });
		GameCenter.uIMng.SwitchToUI(GUIType.SINGLERECHARGE);
		ChargeSingleItemUI[] rows = GameCenter.uIMng.GetGui<ChargeSingleWnd>().grid.GetComponentsInChildren<ChargeSingleItemUI>();
		Assert.Equal(2, rows.Length);
		Assert.Equal("[b]单笔充值60钻石可领取", rows[0].diamondNum.text);
		Assert.Equal("[b]1/2", rows[0].buyTimeNum.text);
		Assert.True(rows[0].receiveBtn.activeSelf);
		Assert.False(rows[1].receiveBtn.activeSelf);
		GameHarness.AllSent();
		GameHarness.Click(rows[0].receiveBtn);
		Assert.Equal(60UL, GameHarness.Sent<pt_action_int_d003>().data);
	}

	[Fact]
	public void ClaimedFirstChargeRewardsShowInTheRewardBox()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_first_extend_recharge_d151 { recharge_succeed_id = 2 });
		ShowBoxRewardUI box = GameCenter.uIMng.GetGui<ShowBoxRewardUI>();
		ItemUI[] shown = System.Array.FindAll(box.container.GetComponentsInChildren<ItemUI>(), i => i.EQInfo != null);
		Assert.Equal(new[] { 70004, 10002, 10003 }, System.Array.ConvertAll(shown, i => i.EQInfo.EID));
		GameHarness.Click(box.btn.gameObject);
		Assert.Null(GameCenter.uIMng.GetGui<ShowBoxRewardUI>());
	}
}
