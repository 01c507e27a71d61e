/*
 * Tests recharge, VIP, activity, achievement, gift and mall windows. Each opens a window, checks
 * the request it sends, delivers the server's answer, and asserts on the built rows. It then
 * clicks claim or buy and checks the packet sent, or the refusal message when money, tokens or bag
 * space fall short. OpenNpcMall, Money, BuyInMall, OpenRechargeReward and Ids hold the steps
 * several tests share. Most of them read the last entry of GameCenter.messageMng.history to see
 * what the player was told.
 */
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// Recharge, VIP, activities, achievements, gifts and malls.
/// </summary>
public class RewardAndMallTests
{
	[Fact]
	public void RechargeWindowListsPacksAndBuyingSendsRequest()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE);
		// Opening the recharge tab sends request 1420 at once, before any answer arrives.
		Assert.Equal(1420, (int)GameHarness.Sent<pt_action_d002>().action);
		// Only pack 1 appears in the double-info packet, marked not double.
		GameHarness.Deliver(new pt_recharge_double_info_d607 { recharges = { new recharge_list { id = 1, is_double = 0 } } });
		VipRechargeMainWnd wnd = GameCenter.uIMng.GetGui<VipRechargeMainWnd>();
		Assert.True(GameHarness.RunUntil(() => wnd.rechargeWnd.grid.GetComponentsInChildren<SingleRecharge>().Length > 0));
		SingleRecharge[] rows = wnd.rechargeWnd.grid.GetComponentsInChildren<SingleRecharge>();
		// Two rows show though the packet names one pack. The second row carries the
		// first-charge-double text.
		Assert.Equal(2, rows.Length);
		Assert.Equal("60钻石", rows[0].rechargeName.text);
		Assert.Equal("[b]$6", rows[0].rmb.text);
		Assert.Equal("[b]赠送6钻石", rows[0].des.text);
		Assert.Equal("[b]首充双倍", rows[1].des.text);
		GameHarness.Click(rows[1].rechargeBtn.gameObject);
		pt_action_int_d003 buy = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1421, (int)buy.action);
		// Buying the second row sends 1421 with the pack's id, 4, not the row index.
		Assert.Equal(4UL, buy.data);
	}

	[Fact]
	public void VipTabListsTiersAndShowsPrivilegesOfTheClickedTier()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.VIP);
		Assert.Equal(1400, (int)GameHarness.Sent<pt_action_d002>().action);
		// An empty rewards packet is enough for the tier list to build.
		GameHarness.Deliver(new pt_vip_rewards_info_d601());
		VipWnd vip = GameCenter.uIMng.GetGui<VipRechargeMainWnd>().vipWnd;
		SingleVip[] tiers = vip.grid.GetComponentsInChildren<SingleVip>();
		Assert.Equal(new[] { "[b]1", "[b]2", "[b]3" }, System.Array.ConvertAll(tiers, t => t.viplevel.text));
		// Tier 1 is selected by default; its receive button stays hidden.
		Assert.Equal("VIP1", vip.vipBagLab.text);
		Assert.False(vip.receiveBtn.activeSelf);
		GameHarness.Click(tiers[1].vipObj);
		Assert.Equal("VIP2", vip.vipBagLab.text);
		// Clicking the second tier switches the bag label to VIP2 and lists three privilege rows.
		Assert.Equal(3, vip.desGrid.GetComponentsInChildren<VipDesSingle>().Length);
	}

	/// <summary>
	/// Opens the NPC store. It reads the store id from the 2007 request and echoes it in the store
	/// packet, so the helper doesn't fix the id; the buy test later expects 8.
	/// </summary>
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
		// The first cell is selected, so its price of 20 is the total shown.
		Assert.Equal("1000", mall.moneyNum.text);
		Assert.Contains("回复药水", mall.nameLab.text);
		Assert.Equal("[b]20", mall.totalPrizeLab.text);
		GameHarness.Click(mall.confirmBtn.gameObject);
		// The confirmation quotes the price before anything is sent.
		Assert.Equal("确定花费[b]20钻石购买吗？", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		pt_store_buy_d034 buy = GameHarness.Sent<pt_store_buy_d034>();
		Assert.Equal(new uint[] { 8, 1, 1 }, new[] { buy.store_id, buy.cell_id, buy.buy_num });
		// The bag change adds one item of type 70003.
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = { new item_des { id = 501, type = 70003, num = 1, pos = 1 } } });
		Assert.Equal(1, GameCenter.inventoryMng.GetNumberByID(70003));
		// The diamonds go from 1000 to 980, the 20 paid, and the money label follows the property
		// packet.
		GameHarness.Deliver(Money(980));
		Assert.Equal("980", mall.moneyNum.text);
	}

	/// <summary>
	/// Builds a property packet for the main player, oid 1001, that sets only its diamond count.
	/// </summary>
	static pt_scene_obj_property_c00b Money(uint _diamonds)
	{
		return new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.Diamond, data = _diamonds } } };
	}

	[Fact]
	public void MainMallOpensATabAndBuyingSpendsMoney()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.MAINMALL);
		MainMallWnd mall = GameCenter.uIMng.GetGui<MainMallWnd>();
		// The VIP cover shows until a tab is chosen.
		Assert.True(mall.vipCover.activeSelf);
		GameHarness.Click(mall.toggles[0].gameObject);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		// Choosing the first tab asks for store 1.
		Assert.Equal(new ulong[] { 2007, 1 }, new[] { (ulong)ask.action, ask.data });
		GameHarness.Deliver(new pt_store_info_d033 { store_id = 1, cell_list = { new store_cell_info { cell_id = 1, config_id = 130001 }, new store_cell_info { cell_id = 2, config_id = 130002 } } });
		Assert.Equal(2, mall.normalWnd.uiFather.GetComponentsInChildren<NormalMallItem>().Length);
		GameHarness.Click(mall.normalWnd.confirmBtn.gameObject);
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		pt_store_buy_d034 buy = GameHarness.Sent<pt_store_buy_d034>();
		Assert.Equal(new uint[] { 1, 1, 1 }, new[] { buy.store_id, buy.cell_id, buy.buy_num });
		GameHarness.Deliver(Money(10));
		// The test expects Money(10) to be read through inventoryMng as 10 of item id 2.
		Assert.Equal(10, GameCenter.inventoryMng.GetNumberByID(2));
		// The store now lists only cell 1, so the confirm below prices that cell against the 10
		// diamonds left.
		GameHarness.Deliver(new pt_store_info_d033 { store_id = 1, cell_list = { new store_cell_info { cell_id = 1, config_id = 130001 } } });
		GameHarness.Click(mall.normalWnd.confirmBtn.gameObject);
		// Short of diamonds, the mall offers recharging instead of a confirmation.
		Assert.Equal("钻石不足，是否前往充值？", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}

	[Fact]
	public void NpcMallRefusesGoodsThePlayerCannotAfford()
	{
		NpcMallWnd mall = OpenNpcMall();
		// The second cell is selected and its dearer item named before the buy is tried.
		GameHarness.Click(mall.uiFather.GetComponentsInChildren<NormalMallItem>()[1].gameObject);
		Assert.Contains("高级回复药水", mall.nameLab.text);
		GameHarness.Click(mall.confirmBtn.gameObject);
		Assert.Equal("钻石不足", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		// A refused buy must send no store-buy packet.
		Assert.DoesNotContain(GameHarness.AllSent(), p => p is pt_store_buy_d034);
	}

	/// <summary>The mall asks for its cells; a buy paid with the mall's token item is confirmed, and the bag answer updates the token count and the bag; the dearer cell is refused.</summary>
	static void BuyInMall(uint _storeId, uint _cell, UIGrid _cells, UIButton _confirm, UILabel _money, string _tokenName)
	{
		// The test that calls this seeds 100 of each token item (types 15 and 5980) before the
		// mall opens; that is the "100" checked below.
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(new ulong[] { 2007, _storeId }, new[] { (ulong)ask.action, ask.data });
		// The second cell's config id is the first plus one, the dearer goods refused at the end.
		GameHarness.Deliver(new pt_store_info_d033 { store_id = _storeId, cell_list = { new store_cell_info { cell_id = 1, config_id = _cell }, new store_cell_info { cell_id = 2, config_id = _cell + 1 } } });
		Assert.Equal(2, _cells.GetComponentsInChildren<NormalMallItem>().Length);
		Assert.Equal("100", _money.text);
		GameHarness.Click(_confirm.gameObject);
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		pt_store_buy_d034 buy = GameHarness.Sent<pt_store_buy_d034>();
		Assert.Equal(new uint[] { _storeId, 1, 1 }, new[] { buy.store_id, buy.cell_id, buy.buy_num });
		// Read before the bag change so the check works whatever count of 70003 is already held.
		int had = GameCenter.inventoryMng.GetNumberByID(70003);
		// Item ids and slots are offset by store id so the two calls don't share bag entries. The
		// token type follows the cell: 137501 means the hero mall and type 15, otherwise 5980. Its
		// count drops from 100 to 90.
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = { new item_des { id = 600 + _storeId, type = 70003, num = 1, pos = 20 + _storeId }, new item_des { id = 700 + _storeId, type = _cell == 137501 ? 15u : 5980u, num = 90, pos = 30 + _storeId } } });
		GameHarness.Deliver(Money(1000));
		Assert.Equal(had + 1, GameCenter.inventoryMng.GetNumberByID(70003));
		// The money label shows the token count, now 90.
		Assert.Equal("90", _money.text);
		GameHarness.Click(_cells.GetComponentsInChildren<NormalMallItem>()[1].gameObject);
		GameHarness.Click(_confirm.gameObject);
		// The refusal for the second cell names the mall's token.
		Assert.Contains(_tokenName, GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}

	[Fact]
	public void HeroAndDungeonMallsOpenFromTheirWindowsAndABuyUpdatesMoneyAndBag()
	{
		GameHarness.EnterCity();
		// Seeds 100 of each token item in its own slot, for the money labels both malls check.
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = { new item_des { id = 710, type = 15, num = 100, pos = 40 }, new item_des { id = 709, type = 5980, num = 100, pos = 39 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.HEROKILLER);
		GameHarness.Deliver(new pt_hero_challenge_info_d415 { hero_challenge_wave = 1, hero_challenge_difficulty = 1 });
		GameHarness.Click(GameCenter.uIMng.GetGui<NHeroChanllengeWnd>().storeBtn);
		HeroMallWnd hero = GameCenter.uIMng.GetGui<HeroMallWnd>();
		// Hero mall cells start at 137501, which BuyInMall pays with token type 15.
		BuyInMall((uint)MallType.HEROMALL, 137501, hero.uiFather, hero.confirmBtn, hero.moneyNum, "英雄之魂");
		GameCenter.uIMng.SwitchToUI(GUIType.ChapterDungen);
		GameHarness.Click(GameCenter.uIMng.GetGui<ChapterDungenWnd>().shopGo);
		DungeonMallWnd dungeon = GameCenter.uIMng.GetGui<DungeonMallWnd>();
		// Dungeon mall cells start at 137511, so BuyInMall uses type 5980.
		BuyInMall((uint)MallType.DUNGEONMALL, 137511, dungeon.uiFather, dungeon.confirmBtn, dungeon.moneyNum, "副本币");
	}

	[Fact]
	public void FirstChargeTipAfterRebornWeekCardAndChargeGiftPagesClaimTheirRewards()
	{
		GameHarness.EnterCity();
		// Setting HP to 0 kills the player; after two frames the reborn window is open.
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.CurHP, data = 0 } } });
		GameHarness.Frames(2);
		GameHarness.Click(GameCenter.uIMng.GetGui<RebornWnd>().rebornCurPoint.gameObject);
		// The reborn success of type 2 is followed by the first-charge tip with two items.
		GameHarness.Deliver(new pt_reborn_succ_d60f { reborn_type = 2 });
		FirstChargeTipWnd tip = GameCenter.uIMng.GetGui<FirstChargeTipWnd>();
		Assert.Equal(2, tip.grid.GetComponentsInChildren<ItemUI>().Length);
		GameHarness.AllSent();
		GameHarness.Click(tip.chargeBtn.gameObject);
		// The charge button closes the tip and opens the recharge tab, which sends 1420.
		Assert.Null(GameCenter.uIMng.GetGui<FirstChargeTipWnd>());
		Assert.Equal(1420, (int)GameHarness.Sent<pt_action_d002>().action);
		uint now = (uint)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		// Week card progress: sort 1 at schedule 5, nothing claimed.
		GameHarness.Deliver(new pt_ret_charge_active_e11c { rewards = { new charge_active { sort = 1, schedule = 5, reward = 0 } } });
		GameHarness.Deliver(new pt_single_recharge_info_d302());
		GameHarness.Deliver(new pt_repeat_recharge_info_d303());
		GameCenter.uIMng.SwitchToUI(GUIType.CHARGEGIFTWND);
		// The gift activity started 60 seconds ago and lasts a day, with 100 recharged today: the
		// 60 tier is reached, the 300 tier is not.
		GameHarness.Deliver(new pt_gift_recharge_info_d304 { startTime = now - 60, endTime = now + 86400, dayRecharge = 100, gifts = {
			new gift_des { type = 0, starNum = 60, products = { new gift_des__products { item_id = 70003, item_num = 2 } } }, new gift_des { type = 0, starNum = 300 } } });
		Assert.Equal("100/diam", GameCenter.uIMng.GetGui<ChargeGiftWnd>().dayCharge.text);
		GameCenter.uIMng.SwitchToUI(GUIType.RECHARGEREWARD);
		RechargeRewardMainWnd main = GameCenter.uIMng.GetGui<RechargeRewardMainWnd>();
		GameHarness.Click(main.weekToggle.gameObject);
		ChargeWeekWnd week = GameCenter.uIMng.GetGui<ChargeWeekWnd>();
		Assert.Equal("[b]5", week.weekTime.text);
		// Week card shows 5 and offers both claiming it and buying the month card.
		Assert.True(week.receiveWeek.activeSelf && week.buyMonthBtn.activeSelf);
		GameHarness.Click(week.receiveWeek);
		// Claiming the week card sends 1 as its first value.
		Assert.Equal(1UL, GameHarness.Sent<pt_action_two_int_d012>().data_One);
		GameHarness.Click(week.buyMonthBtn);
		pt_action_int_d003 buy = GameHarness.Sent<pt_action_int_d003>();
		// The month card is bought through the same 1421 buy request, with GmRechargeType.Month as
		// data.
		Assert.Equal(new ulong[] { 1421, (ulong)GmRechargeType.Month }, new[] { (ulong)buy.action, buy.data });
		GameHarness.Click(main.giftToggle.gameObject);
		ChargeGiftWnd gift = GameCenter.uIMng.GetGui<ChargeGiftWnd>();
		// One frame lets the gift page build before its first button is clicked.
		GameHarness.Frames(1);
		GameHarness.Click(gift.buttons[0].gameObject);
		ChargeGiftItemUI[] rows = gift.dayChargeGrid.GetComponentsInChildren<ChargeGiftItemUI>();
		// Only the reached 60 tier can be claimed; the 300 tier offers a go button instead.
		Assert.Equal(new[] { true, false }, System.Array.ConvertAll(rows, r => r.receiveBtn.activeSelf));
		Assert.True(rows[1].goBtn.activeSelf);
		GameHarness.Click(rows[0].receiveBtn);
		pt_action_two_int_d012 claim = GameHarness.Sent<pt_action_two_int_d012>();
		// The claim sends gift type 0 and the tier's starNum, 60.
		Assert.Equal(new ulong[] { 0, 60 }, new[] { claim.data_One, claim.data_Two });
	}

	[Fact]
	public void FirstChargeShowsPackAndClaimsItOnceCharged()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CHARGEREWARD);
		// Opening the first-charge window sends 1160.
		Assert.Equal(1160, (int)GameHarness.Sent<pt_action_d002>().action);
		ChargeFirstWnd wnd = GameCenter.uIMng.GetGui<ChargeFirstWnd>();
		// recharge_time 0 means not charged: the pack's two items show and no receive button.
		GameHarness.Deliver(new pt_first_recharge_d14b { recharge_time = 0 });
		Assert.Equal(2, wnd.grid.GetComponentsInChildren<ItemUI>().Length);
		Assert.True(wnd.first.activeSelf);
		Assert.False(wnd.firstReceive.activeSelf);
		// Once charged, draw 1 with state 1 makes the pack claimable.
		GameHarness.Deliver(new pt_first_recharge_d14b { recharge_time = 1, recharge_draw_id = 1, recharge_draw_state = 1 });
		Assert.True(wnd.firstReceive.activeSelf);
		GameHarness.Click(wnd.firstReceive);
		pt_action_int_d003 claim = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1215, (int)claim.action);
		Assert.Equal(1UL, claim.data);
		// State 2 marks it claimed and switches to the next pack, with three items.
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
		// Bags are found by their price label, so the test doesn't rely on grid order.
		FullServiceTimeBagUI cheap = System.Array.Find(bags, b => b.diamondLab.text == "60");
		FullServiceTimeBagUI dear = System.Array.Find(bags, b => b.diamondLab.text == "5000");
		// Bought 0 of the 2 allowed.
		Assert.Equal("0/2", cheap.timesLab.text);
		GameHarness.Click(cheap.buyBtn);
		pt_action_int_d003 buy = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1342, (int)buy.action);
		// The buy sends the bag's gift_bag_id, 1.
		Assert.Equal(1UL, buy.data);
		GameHarness.Click(dear.buyBtn);
		// The 5000 bag is refused locally with the recharge prompt.
		Assert.Equal("钻石不足，是否前往充值？", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}

	[Fact]
	public void SingleChargeListsTiersAndClaimsTheReachedOne()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.SINGLERECHARGE);
		// The 60 tier has one reach (get_times 1) and no pick, so it is claimable; the 300 tier
		// has none.
		GameHarness.Deliver(new pt_single_recharge_info_d302 { startTime = 1700000000, endTime = 1700600000, singles = {
			new single_des { type = 60, max_times = 2, get_times = 1, pick_times = 0, products = { new single_des__products { item_id = 70003, item_num = 2 } } },
			new single_des { type = 300, max_times = 1, get_times = 0, products = { new single_des__products { item_id = 70004, item_num = 1 } } } } });
		ChargeSingleItemUI[] rows = GameCenter.uIMng.GetGui<ChargeSingleWnd>().grid.GetComponentsInChildren<ChargeSingleItemUI>();
		Assert.Equal(2, rows.Length);
		Assert.Equal("[b]单笔充值60钻石可领取", rows[0].diamondNum.text);
		Assert.Equal("[b]1/2", rows[0].buyTimeNum.text);
		Assert.True(rows[0].receiveBtn.activeSelf);
		Assert.False(rows[1].receiveBtn.activeSelf);
		GameHarness.AllSent();
		GameHarness.Click(rows[0].receiveBtn);
		// The claim sends the tier's type, 60.
		Assert.Equal(60UL, GameHarness.Sent<pt_action_int_d003>().data);
		// A later packet with one tier reuses the first row and hides the second; the first row's
		// items change to 70005.
		GameHarness.Deliver(new pt_single_recharge_info_d302 { startTime = 1700000000, endTime = 1700600000, singles = { new single_des { type = 100, max_times = 1, products = { new single_des__products { item_id = 70005, item_num = 1 } } } } });
		Assert.Equal(new[] { true, false }, System.Array.ConvertAll(rows, r => r.gameObject.activeSelf));
		Assert.Equal(new[] { 70005 }, System.Array.ConvertAll(rows[0].itemGrid.GetComponentsInChildren<ItemUI>(), i => i.EQInfo.EID));
	}

	[Fact]
	public void ClaimedFirstChargeRewardsShowInTheRewardBox()
	{
		GameHarness.EnterCity();
		// Succeed id 2 opens the reward box with that pack's items.
		GameHarness.Deliver(new pt_first_extend_recharge_d151 { recharge_succeed_id = 2 });
		ShowBoxRewardUI box = GameCenter.uIMng.GetGui<ShowBoxRewardUI>();
		// Empty slots have no EQInfo and are dropped.
		ItemUI[] shown = System.Array.FindAll(box.container.GetComponentsInChildren<ItemUI>(), i => i.EQInfo != null);
		Assert.Equal(new[] { 70004, 10002, 10003 }, System.Array.ConvertAll(shown, i => i.EQInfo.EID));
		GameHarness.Click(box.btn.gameObject);
		Assert.Null(GameCenter.uIMng.GetGui<ShowBoxRewardUI>());
	}

	[Fact]
	public void GsRewardListsTiersByFightValueAndClaimsTheReachedOne()
	{
		GameHarness.EnterCity();
		// Fight value 5000 is above the 3000 tier and below the 50000 tier.
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.FightValue, data = 5000 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.GSREWARD);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		// Opening the window asks 1410 for reward type 8.
		Assert.Equal(new ulong[] { 1410, 8 }, new[] { (ulong)ask.action, ask.data });
		GameHarness.Deliver(new pt_hero_equip_reward_info_d603 { rewards_type = 8, rewards = { new reward_state_info { id = 1, state = 0 } } });
		EquipHeroItem[] rows = GameCenter.uIMng.GetGui<GsRewardWnd>().grid.GetComponentsInChildren<EquipHeroItem>();
		Assert.Equal(new[] { "[b]战力达到3000", "[b]战力达到50000" }, System.Array.ConvertAll(rows, r => r.des.text));
		Assert.True(rows[0].receiveBtn.activeSelf);
		Assert.False(rows[1].receiveBtn.activeSelf);
		// The unreached tier shows the gap: 50000 - 5000 = 45000.
		Assert.Equal("45000", rows[1].gsLab.text);
		GameHarness.Click(rows[0].receiveBtn);
		pt_action_two_int_d012 claim = GameHarness.Sent<pt_action_two_int_d012>();
		// The claim sends 1411 with type 8 and tier id 1.
		Assert.Equal(new ulong[] { 1411, 8, 1 }, new[] { (ulong)claim.action, claim.data_One, claim.data_Two });
	}

	[Fact]
	public void RechargeRewardTabsFollowTheRunningActivitiesAndOpenTheirPage()
	{
		GameHarness.EnterCity();
		uint now = (uint)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		// Both activities started 60 seconds ago and last a day. The single charge has one reach
		// left to claim.
		GameHarness.Deliver(new pt_single_recharge_info_d302 { startTime = now - 60, endTime = now + 86400, singles = { new single_des { type = 60, max_times = 2, get_times = 1 } } });
		GameHarness.Deliver(new pt_repeat_recharge_info_d303 { startTime = now - 60, endTime = now + 86400, allNum = 250, repeatNum = 100, repeatTimes = 3, pickTimes = 2 });
		GameHarness.Deliver(new pt_gift_recharge_info_d304());
		GameCenter.uIMng.SwitchToUI(GUIType.RECHARGEREWARD);
		// Opening the main window sends these four requests in this order.
		Assert.Equal(new[] { 1161, 1163, 1164, 1165 }, GameHarness.AllSent().FindAll(p => p is pt_action_d002).ConvertAll(p => (int)((pt_action_d002)p).action).ToArray());
		RechargeRewardMainWnd wnd = GameCenter.uIMng.GetGui<RechargeRewardMainWnd>();
		Assert.True(wnd.singleToggle.gameObject.activeSelf && wnd.singleTip.activeSelf);
		Assert.True(wnd.repeatToggle.gameObject.activeSelf);
		// The repeat tab shows but without a tip.
		Assert.False(wnd.repeatTip.activeSelf);
		// An empty gift packet leaves that tab hidden.
		Assert.False(wnd.giftToggle.gameObject.activeSelf);
		GameHarness.Click(wnd.singleToggle.gameObject);
		// Clicking the single tab sets the manager's page type and fills one row.
		Assert.Equal(RechargeRewardWndType.SINGLE, GameCenter.rechargeRewardMng.ChargeRewardWndType);
		Assert.Single(GameCenter.uIMng.GetGui<ChargeSingleWnd>().grid.GetComponentsInChildren<ChargeSingleItemUI>());
	}

	[Fact]
	public void DailyActivityPointsReachMilestonesAndAClaimShowsItsReward()
	{
		GameHarness.EnterCity();
		// With 40 points, milestone 1 can be claimed and milestone 2 not.
		GameHarness.Deliver(new pt_activity_info_d106 { activity_val = 40 });
		DailyEventHelperMng mng = GameCenter.dailyEventHelperMng;
		Assert.Equal(40, mng.serverActivityCount);
		Assert.True(mng.activeRewardInfoDic[1].isCanGet);
		Assert.False(mng.activeRewardInfoDic[2].isCanGet);
		// The success list marks milestone 1 as taken and opens the reward box with its items.
		GameHarness.Deliver(new pt_activity_success_d14a { get_success_list = { new pt_activity_success_d14a__get_success_list { success_data = 1 } } });
		Assert.True(mng.activeRewardInfoDic[1].isGoted);
		ItemUI[] shown = System.Array.FindAll(GameCenter.uIMng.GetGui<ShowBoxRewardUI>().container.GetComponentsInChildren<ItemUI>(), i => i.EQInfo != null);
		Assert.Equal(new[] { 70003, 10001 }, System.Array.ConvertAll(shown, i => i.EQInfo.EID));
	}

	[Fact]
	public void AchievementsListTheChosenKindAndTheLevelBonus()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ACHIEVEMENT);
		AchievementWnd wnd = GameCenter.uIMng.GetGui<AchievementWnd>();
		// Before any packet the first bonus value reads 0.
		Assert.Equal("0", wnd.curLevel.label[0].value.text);
		GameHarness.Deliver(new pt_ret_total_achieve_e11b { level = 1, exp = 30 });
		// Only the first two labels are compared, as name and value.
		Assert.Equal(new[] { "攻击 50", "生命上限 300" }, System.Array.ConvertAll(wnd.curLevel.label, l => l.nameLabel.text + " " + l.value.text)[0..2]);
		GameHarness.Deliver(new pt_ret_achieves_e11a { achieves = { new achieve { type = 130001, sort = 1, num = 1 }, new achieve { type = 130002, sort = 2, num = 3 } } });
		AchieveKindSubWnd kind = wnd.GetComponentInChildren<AchieveKindSubWnd>();
		AchieveSingleUI[] rows = kind.gride.GetComponentsInChildren<AchieveSingleUI>();
		// Each row shows its name and num over the need: 1/1 is done, 3/10 is not.
		Assert.Equal(new[] { "初试身手 1/1", "挑战达人 3/10" }, System.Array.ConvertAll(rows, r => r.nameLab.text + " " + r.processLab.text));
		Assert.True(rows[0].getBtn.activeSelf);
		Assert.False(rows[1].getBtn.activeSelf);
		GameHarness.Click(rows[0].getBtn);
		pt_action_int_d003 claim = GameHarness.Sent<pt_action_int_d003>();
		// The claim sends 1181 with the achievement type.
		Assert.Equal(new ulong[] { 1181, 130001 }, new[] { (ulong)claim.action, claim.data });
		GameHarness.Click(wnd.toggles[1].gameObject);
		// The second kind tab lists a row for which no packet came, at 0/5.
		Assert.Equal("装备新手 0/5", kind.gride.GetComponentsInChildren<AchieveSingleUI>()[0].nameLab.text + " " + kind.gride.GetComponentsInChildren<AchieveSingleUI>()[0].processLab.text);
	}

	[Fact]
	public void OpenServiceLevelRankListsTheLeadersAndClaimsTheReward()
	{
		// Level 60 is set for the open-service ranks.
		GameHarness.EnterCity(60);
		GameHarness.Deliver(new pt_open_svr_five_day_time_d249 { time = 3600 });
		// The time packet alone makes the client ask for sorts 2, 3, 1 and 0, in that order.
		Assert.Equal(new ulong[] { 2, 3, 1, 0 }, GameHarness.AllSent().FindAll(p => p is pt_action_int_d003).ConvertAll(p => ((pt_action_int_d003)p).data).ToArray());
		// prize_stat 1 and rank 5 for sort 2. prefab 0 holds the player's own reward, and prefabs
		// 1 and 2 the leaders.
		GameHarness.Deliver(new pt_open_svr_five_day_data_d24a { sort = 2, prize_stat = 1, rank = 5, datas = { new pt_open_svr_five_day_data_d24a__datas { name = "甲", data = 80 }, new pt_open_svr_five_day_data_d24a__datas { name = "乙", data = 75 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.OPENSERVICE);
		LevelRankSubWnd rank = GameCenter.uIMng.GetGui<OpenServiceWnd>().GetComponentInChildren<LevelRankSubWnd>();
		Assert.Equal("5", rank.rankLab.text);
		Assert.Equal(new[] { "甲 80", "乙 75" }, new[] { rank.prefab[1].playerName.text + " " + rank.prefab[1].dateLab.text, rank.prefab[2].playerName.text + " " + rank.prefab[2].dateLab.text });
		Assert.True(rank.prefab[0].canObj.activeSelf);
		GameHarness.Click(rank.prefab[0].canObj);
		pt_action_int_d003 claim = GameHarness.Sent<pt_action_int_d003>();
		// Claiming sends 61 with sort 2.
		Assert.Equal(new ulong[] { 61, 2 }, new[] { (ulong)claim.action, claim.data });
	}

	[Fact]
	public void ClaimableAchievementsPopUpOneAfterAnother()
	{
		GameHarness.EnterCity();
		// A finished count of 3 out of 10 pops nothing up.
		GameHarness.Deliver(new pt_ret_achieves_e11a { achieves = { new achieve { type = 130002, sort = 2, num = 3 } } });
		Assert.Null(GameCenter.uIMng.GetGui<AchieveShowWnd>());
		// Two finished achievements arrive. The first shows, and after its claim the window moves
		// to the second.
		GameHarness.Deliver(new pt_ret_achieves_e11a { achieves = { new achieve { type = 130001, sort = 1, num = 1 }, new achieve { type = 130002, sort = 2, num = 10 } } });
		AchieveShowWnd show = GameCenter.uIMng.GetGui<AchieveShowWnd>();
		Assert.Equal("初试身手 完成1次挑战", show.nameLab.text + " " + show.desLab.text);
		GameHarness.Click(show.getBtn);
		pt_action_int_d003 claim = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(new ulong[] { 1181, 130001 }, new[] { (ulong)claim.action, claim.data });
		Assert.Equal("挑战达人 完成10次挑战", show.nameLab.text + " " + show.desLab.text);
		GameHarness.Click(show.closeBtn);
		// Closing ends the queue with the window gone.
		Assert.Null(GameCenter.uIMng.GetGui<AchieveShowWnd>());
	}

	[Fact]
	public void CheckInCalendarShowsServerDaysChecksInTodayAndRefusesAMakeUpWithoutDiamonds()
	{
		GameHarness.EnterCity();
		// The toggle is set before opening, so the window starts on the sign-in page and sends
		// 1043.
		GameCenter.commonRewardMng.RewardSystemTypeToggle = RewardSystemType.Sign;
		GameCenter.uIMng.SwitchToUI(GUIType.COMMONDREWARD);
		Assert.Equal(1043, (int)GameHarness.Sent<pt_action_d002>().action);
		int today = GameCenter.dailyActivityMng.CurDay;
		pt_return_sign_d105 signs = new pt_return_sign_d105();
		// For today = 5, days 1 to 4 get 1, day 5 gets 2, and days 6 to 28 get 0. The count then
		// reads 4 before signing in and 5 after.
		for (int d = 1; d <= 28; d++) signs.sign_list.Add(d < today ? 1u : d == today ? 2u : 0u);
		GameHarness.Deliver(signs);
		CommonRewardWnd wnd = GameCenter.uIMng.GetGui<CommonRewardWnd>();
		DailyCheckItemUI[] cells = wnd.grids[3].GetComponentsInChildren<DailyCheckItemUI>();
		Assert.Equal(28, cells.Length);
		DailyCheckItemUI cell = cells[today - 1];
		Assert.Equal(today.ToString(), cell.dayLabel.text);
		Assert.True(cell.curCanGetObj.activeSelf);
		Assert.Equal((today - 1).ToString(), wnd.checkCountLab.text);
		GameHarness.Click(wnd.checkBtn.gameObject);
		pt_action_two_int_d012 ask = GameHarness.Sent<pt_action_two_int_d012>();
		// Signing in sends 1025 with today's day and 0.
		Assert.Equal(new ulong[] { 1025, (ulong)today, 0 }, new[] { (ulong)ask.action, ask.data_One, ask.data_Two });
		// The success list marks today's cell as taken.
		GameHarness.Deliver(new pt_get_success_d110 { get_success_list = { new pt_get_success_d110__get_success_list { success_action = 1, success_data = (uint)today } } });
		Assert.True(cell.gotSprite.gameObject.activeSelf);
		Assert.False(cell.curCanGetObj.activeSelf);
		Assert.Equal(today.ToString(), wnd.checkCountLab.text);
		// 10 diamonds and no bound diamonds are not enough for a make-up sign-in.
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.Diamond, data = 10 }, new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.BindDiamond, data = 0 } } });
		GameHarness.Click(wnd.recheckBtn.gameObject);
		Assert.Equal("钻石不足，是否前往充值？", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}

	[Fact]
	public void SevenDayRewardsListTheDaysAndClaimTheReachedOne()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.COMMONDREWARD);
		// Reward type 1 with state 2 sets which day rows can be claimed.
		GameHarness.Deliver(new pt_rewards_return_d122 { rewards_type = 1, rewards_state = 2 });
		CommonRewardItem[] rows = GameCenter.uIMng.GetGui<CommonRewardWnd>().grids[0].GetComponentsInChildren<CommonRewardItem>();
		Assert.Equal(new[] { "[b]登录第1天", "[b]登录第2天", "[b]登录第3天" }, System.Array.ConvertAll(rows, r => r.rewardDes.text));
		// The second day's first item is 10002.
		Assert.Equal(10002, rows[1].container.girdDic[0].EQInfo.EID);
		Assert.False(rows[1].stateObj[1].activeSelf);
		Assert.True(rows[2].stateObj[1].activeSelf);
		NewSevenItem[] icons = GameCenter.uIMng.GetGui<CommonRewardWnd>().sevenGrid.GetComponentsInChildren<NewSevenItem>();
		// Only the second day's icon glows.
		Assert.Equal(new[] { true, false }, new[] { icons[1].effectObj.activeSelf, icons[2].effectObj.activeSelf });
		// Clicking the glowing icon claims day 2 with 1185.
		GameHarness.Click(icons[1].newSevenItemObj);
		pt_action_int_d003 claim = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(new ulong[] { 1185, 2 }, new[] { (ulong)claim.action, claim.data });
		GameHarness.Deliver(new pt_receive_rewards_succeed_d121 { get_success_list = { new pt_receive_rewards_succeed_d121__get_success_list { success_action = 1, success_data = 2 } } });
		// After the success packet, both the row and the icon show state 3.
		Assert.True(rows[1].stateObj[3].activeSelf && icons[1].stateObj[3].activeSelf);
	}

	[Fact]
	public void RandomChestShowsCostsDrawsAChestAndRefusesRunesWithoutStones()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.RANDCHEST);
		Assert.Equal(1081, (int)GameHarness.Sent<pt_action_d002>().action);
		// Draw limits and times per chest type; type 0 has draw_time 13.
		GameHarness.Deliver(new pt_draw_times_d128 { draw_astrict = 2, draw_times = { new pt_draw_times_d128__draw_times { draw_type = 0, draw_time = 13 }, new pt_draw_times_d128__draw_times { draw_type = 1 }, new pt_draw_times_d128__draw_times { draw_type = 2 } } });
		RandomChestWnd wnd = GameCenter.uIMng.GetGui<RandomChestWnd>();
		// One-draw and ten-draw costs per chest, and for runes the owned stones over the need.
		Assert.Equal(new[] { "[b]100", "[b]900", "[b]300", "[b]2700", "[b]0 / 1", "[b]0 / 10" }, new[] { wnd.diamondOneChest.needItemShow.text, wnd.diamondOneChest.needTenItemShow.text, wnd.diamondTenChest.needItemShow.text, wnd.diamondTenChest.needTenItemShow.text, wnd.runeChest.needItemShow.text, wnd.runeChest.needTenItemShow.text });
		GameHarness.Click(wnd.diamondTenChest.getBtn.gameObject);
		pt_action_two_int_d012 draw = GameHarness.Sent<pt_action_two_int_d012>();
		// The ten-draw chest's button sends 1080 with 1 and 1.
		Assert.Equal(new ulong[] { 1080, 1, 1 }, new[] { (ulong)draw.action, draw.data_One, draw.data_Two });
		GameHarness.Deliver(new pt_draw_d127 { draw_item_list = { new pt_draw_d127__draw_item_list { draw_item_type = 70004, draw_item_num = 2 } } });
		// The drawn item shows in the reward box.
		Assert.Equal(70004, System.Array.Find(GameCenter.uIMng.GetGui<ShowBoxRewardUI>().container.GetComponentsInChildren<ItemUI>(), i => i.EQInfo != null).EQInfo.EID);
		GameHarness.Click(wnd.runeChest.getBtn.gameObject);
		// With no stones, the rune chest is refused locally.
		Assert.Equal("深渊之石不足", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}

	[Fact]
	public void LoginAndGrowRewardTabsListTheTiersAndClaimTheReachedOne()
	{
		GameHarness.EnterCity();
		// Login is sort 3, at 2 with nothing claimed (reward 0). Grow is sort 4, with 136101
		// already claimed.
		GameHarness.Deliver(new pt_ret_charge_active_e11c { rewards = { new charge_active { sort = 3, schedule = 2, reward = 0 }, new charge_active { sort = 4, schedule = 20, reward = 136101 } } });
		OpenRechargeReward();
		GameHarness.Click(GameCenter.uIMng.GetGui<RechargeRewardMainWnd>().loginRedToggle.gameObject);
		ChargeGetRewardItem[] rows = GameCenter.uIMng.GetGui<ChargeGetRewardWnd>().grid.GetComponentsInChildren<ChargeGetRewardItem>();
		Assert.Equal(new[] { "[b]登录1天", "[b]登录2天", "[b]登录3天" }, System.Array.ConvertAll(rows, r => r.des.text));
		// Only the tier after the last claimed one can be claimed. Login reaches 2, but only the
		// first row can be taken; the second waits.
		Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(rows, r => r.receiveBtn.activeSelf));
		Assert.True(rows[1].waitBtn.activeSelf);
		GameHarness.Click(rows[0].receiveBtn);
		pt_action_two_int_d012 claim = GameHarness.Sent<pt_action_two_int_d012>();
		Assert.Equal(new ulong[] { 1162, 3, 136001 }, new[] { (ulong)claim.action, claim.data_One, claim.data_Two });
		GameHarness.Deliver(new pt_update_charge_active_e11d { sort = 3, reward = 136001 });
		// Once 136001 is reported claimed, the second login row becomes claimable.
		Assert.True(rows[0].hasGot.activeSelf && rows[1].receiveBtn.activeSelf);
		GameHarness.Click(GameCenter.uIMng.GetGui<RechargeRewardMainWnd>().growToggle.gameObject);
		rows = GameCenter.uIMng.GetGui<ChargeGetRewardWnd>().grid.GetComponentsInChildren<ChargeGetRewardItem>();
		// Grow has 136101 claimed, so only its second tier, 136102, is offered.
		Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(rows, r => r.receiveBtn.activeSelf));
		GameHarness.Click(rows[1].receiveBtn);
		claim = GameHarness.Sent<pt_action_two_int_d012>();
		Assert.Equal(new ulong[] { 4, 136102 }, new[] { claim.data_One, claim.data_Two });
	}

	[Fact]
	public void ChargeAndConsumeRankTabsAskForTheRankingAndListItsBands()
	{
		GameHarness.EnterCity();
		uint now = (uint)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		// Both rank activities started 60 seconds ago and last a day, so their tabs show.
		GameHarness.Deliver(new pt_rank_recharge_activity_time_d40c { start_time = now - 60, end_time = now + 86400 });
		GameHarness.Deliver(new pt_rank_consume_activity_time_d40b { start_time = now - 60, end_time = now + 86400 });
		OpenRechargeReward();
		GameHarness.Click(GameCenter.uIMng.GetGui<RechargeRewardMainWnd>().rechargeRankToggle.gameObject);
		// The recharge rank tab asks 1323.
		Assert.Equal(1323, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_recharge_rank_info_d40a { rank = 2, recharge_rank_list = {
			new recharge_rank_list { start_rank = 2, end_rank = 5, rank_name = "第2-5名", rank_recharge = 3000, treasure_rewards_info = { new treasure_rewards_info { treasure_rewards_type = 70003, treasure_rewards_num = 5 } } },
			new recharge_rank_list { start_rank = 1, end_rank = 1, rank_name = "第1名", rank_recharge = 10000 } } });
		GmRankWnd wnd = GameCenter.uIMng.GetGui<GmRankWnd>();
		Assert.Equal("2", wnd.myRank.text);
		GmRankUI[] rows = wnd.grid.GetComponentsInChildren<GmRankUI>();
		// Rows come out ordered by start_rank, though the packet lists the 2-5 band first.
		Assert.Equal(new[] { "第1名 10000", "第2-5名 3000" }, System.Array.ConvertAll(rows, r => r.rankName.text + " " + r.rankValue.text));
		Assert.Equal(70003, rows[1].itemGrid.GetComponentInChildren<ItemUI>().EQInfo.EID);
		GameHarness.Click(GameCenter.uIMng.GetGui<RechargeRewardMainWnd>().consumeRankToggle.gameObject);
		// The consume rank tab asks 1321 and reuses GmRankWnd.
		Assert.Equal(1321, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_consume_rank_info_d409 { rank = 7, consume_rank_list = { new consume_rank_list { start_rank = 1, end_rank = 3, rank_name = "前3名", rank_consume = 5000 } } });
		Assert.Equal("7 前3名", GameCenter.uIMng.GetGui<GmRankWnd>().myRank.text + " " + GameCenter.uIMng.GetGui<GmRankWnd>().grid.GetComponentInChildren<GmRankUI>().rankName.text);
	}

	[Fact]
	public void SevenTargetsShowServerProgressClaimTheReachedRewardAndGoToTheTargetsFeature()
	{
		GameHarness.EnterCity();
		GameHarness.AllSent();
		GameCenter.uIMng.SwitchToUI(GUIType.OPENSERVICE, SubGUIType.SEVENTARGET);
		// Opening the page asks 1275 for day 1.
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_int_d003 a && a.action == 1275 && a.data == 1);
		GameHarness.Deliver(new pt_seven_day_target_rewards_info_d184 { day = 1, seven_day_target_rewards_list = { new seven_day_target_rewards_list { rewards_id = 134001, rewards_num = 3 }, new seven_day_target_rewards_list { rewards_id = 134002, rewards_num = 4 } } });
		GameHarness.Deliver(new pt_seven_day_target_info_d183 { seven_day_target_info_list = { new seven_day_target_info_list { target_id = 134101 }, new seven_day_target_info_list { target_id = 134102, target_num = 3, target_state = 1 } } });
		SevenTargetSubWnd wnd = GameCenter.uIMng.GetGui<OpenServiceWnd>().GetComponentInChildren<SevenTargetSubWnd>();
		TargetItemSubUI[] rewards = wnd.rewardGrid.GetComponentsInChildren<TargetItemSubUI>();
		TargetItemSubUI[] targets = wnd.targetGrid.GetComponentsInChildren<TargetItemSubUI>();
		// Reward tiers show reached daily targets over their need (3 of 3, 4 of 6). Targets show
		// their count over the need.
		Assert.Equal(new[] { "完成3个每日目标 3/3", "完成6个每日目标 4/6", "整理一次背包 0/1", "强化装备3次 3/3" }, System.Array.ConvertAll(new[] { rewards[0], rewards[1], targets[0], targets[1] }, r => r.desLab.text + " " + r.numLab.text));
		// Get shows only on a reached tier; go shows only on an unfinished target.
		Assert.Equal(new[] { true, false, true, false }, new[] { rewards[0].getBtn.activeSelf, rewards[1].getBtn.activeSelf, targets[0].goBtn.activeSelf, targets[1].goBtn.activeSelf });
		GameHarness.Click(rewards[0].getBtn);
		pt_action_int_d003 claim = GameHarness.Sent<pt_action_int_d003>();
		// Claiming sends 1280 with the reward id.
		Assert.Equal(new ulong[] { 1280, 134001 }, new[] { (ulong)claim.action, claim.data });
		GameHarness.Click(wnd.days[1].gameObject);
		claim = GameHarness.Sent<pt_action_int_d003>();
		// Choosing the second day asks 1275 for day 2, and the target rows change to that day's
		// targets.
		Assert.Equal(new ulong[] { 1275, 2 }, new[] { (ulong)claim.action, claim.data });
		Assert.Equal("挑战竞技场1次", targets[1].desLab.text);
		GameHarness.Click(targets[1].goBtn);
		// That target's feature is not open, so going there only shows a message.
		Assert.Equal("该功能尚未开启", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		GameHarness.Click(wnd.days[0].gameObject);
		GameHarness.Click(targets[0].goBtn);
		// Back on day 1, the bag-sorting target opens the bag window.
		Assert.NotNull(GameCenter.uIMng.GetGui<BackPackWnd>());
	}

	[Fact]
	public void OpenServiceGsRankAndWarfarePagesListTheirRowsAndClaim()
	{
		GameHarness.EnterCity(60);
		// Fight value 40000, with the GS ranking (sort 0) placing the player second.
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.FightValue, data = 40000 } } });
		GameHarness.Deliver(new pt_open_svr_five_day_time_d249 { time = 3600 });
		GameHarness.Deliver(new pt_open_svr_five_day_data_d24a { sort = 0, prize_stat = 1, rank = 2, datas = { new pt_open_svr_five_day_data_d24a__datas { name = "甲", data = 90000 }, new pt_open_svr_five_day_data_d24a__datas { name = "乙", data = 40000 } } });
		GameHarness.AllSent();
		GameCenter.uIMng.SwitchToUI(GUIType.OPENSERVICE, SubGUIType.OPENGSRANK);
		OpenServiceWnd wnd = GameCenter.uIMng.GetGui<OpenServiceWnd>();
		GsRankSubWnd gs = wnd.GetComponentInChildren<GsRankSubWnd>();
		Assert.Equal(new[] { "2", "甲 90000", "乙 40000" }, new[] { gs.rankLab.text, gs.prefab[1].playerName.text + " " + gs.prefab[1].dateLab.text, gs.prefab[2].playerName.text + " " + gs.prefab[2].dateLab.text });
		GameHarness.Click(gs.prefab[0].canObj);
		pt_action_int_d003 claim = GameHarness.Sent<pt_action_int_d003>();
		// The GS rank claim sends 61 with 4.
		Assert.Equal(new ulong[] { 61, 4 }, new[] { (ulong)claim.action, claim.data });
		GameHarness.Click(wnd.toggles[1].gameObject);
		WarfareRankSubWnd warfare = wnd.GetComponentInChildren<WarfareRankSubWnd>();
		// Before camp data the warfare reward cannot be claimed; an empty camp packet makes it
		// claimable.
		Assert.True(warfare.prefab[0].canNotObj.activeSelf);
		GameHarness.Deliver(new pt_open_svr_five_day_camp_d24c());
		Assert.True(warfare.prefab[0].canObj.activeSelf);
		GameHarness.Click(warfare.prefab[0].canObj);
		claim = GameHarness.Sent<pt_action_int_d003>();
		// The warfare claim sends 61 with 1.
		Assert.Equal(new ulong[] { 61, 1 }, new[] { (ulong)claim.action, claim.data });
	}

	[Fact]
	public void DailyChargeTabListsTheTiersAndClaimsTheDailyAndTheContinuedOne()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_hero_equip_activity_time_d605 { time = 3600 });
		// The daily tier (sort 6) is at 300, and the continued tiers (sort 5) at 2 days, none
		// claimed.
		GameHarness.Deliver(new pt_ret_charge_active_e11c { rewards = { new charge_active { sort = 6, schedule = 300, reward = 0 }, new charge_active { sort = 5, schedule = 2, reward = 0 } } });
		OpenRechargeReward();
		GameHarness.Click(GameCenter.uIMng.GetGui<RechargeRewardMainWnd>().continueToggle.gameObject);
		ContinueItemGetUI[] rows = GameCenter.uIMng.GetGui<DayChargeWnd>().grid.GetComponentsInChildren<ContinueItemGetUI>();
		Assert.Equal(new[] { "每日充值300钻石", "连续充值2天", "连续充值3天", "连续充值5天" }, System.Array.ConvertAll(rows, r => r.des.text));
		// The 300 daily tier and the 2-day tier can be claimed; 3 and 5 days are not reached.
		Assert.Equal(new[] { true, true, false, false }, System.Array.ConvertAll(rows, r => r.receiveBtn.activeSelf));
		GameHarness.Click(rows[0].receiveBtn);
		pt_action_two_int_d012 claim = GameHarness.Sent<pt_action_two_int_d012>();
		// Each claim sends its sort and the tier's reward id.
		Assert.Equal(new ulong[] { 6, 136201 }, new[] { claim.data_One, claim.data_Two });
		GameHarness.Click(rows[1].receiveBtn);
		claim = GameHarness.Sent<pt_action_two_int_d012>();
		Assert.Equal(new ulong[] { 5, 136202 }, new[] { claim.data_One, claim.data_Two });
		GameHarness.Deliver(new pt_update_charge_active_e11d { sort = 5, reward = 136202 });
		// The update marks 136202 as claimed and hides its button.
		Assert.False(rows[1].receiveBtn.activeSelf);
	}

	[Fact]
	public void LoginRewardClaimIsRefusedWhenTheBagIsFull()
	{
		GameHarness.EnterCity();
		pt_item_info_d007 bag = new pt_item_info_d007();
		// Thirty single items fill slots 1 to 30, so the bag has no room.
		for (uint i = 1; i <= 30; i++) bag.item_list.Add(new item_des { id = 13600 + i, type = 70003, num = 1, pos = i });
		GameHarness.Deliver(bag);
		GameHarness.Deliver(new pt_ret_charge_active_e11c { rewards = { new charge_active { sort = 3, schedule = 1, reward = 0 } } });
		OpenRechargeReward();
		GameHarness.Click(GameCenter.uIMng.GetGui<RechargeRewardMainWnd>().loginRedToggle.gameObject);
		GameHarness.Click(GameCenter.uIMng.GetGui<ChargeGetRewardWnd>().grid.GetComponentInChildren<ChargeGetRewardItem>().receiveBtn);
		Assert.Equal("背包空间不足", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		// The full bag stops the claim before any packet is sent.
		Assert.DoesNotContain(GameHarness.AllSent(), p => p is pt_action_two_int_d012);
	}

	[Fact]
	public void JackpotMallOpensFromTheChestWindowAndSpendsEmblems()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.RANDCHEST);
		GameHarness.Click(GameCenter.uIMng.GetGui<RandomChestWnd>().mallBtn);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		// The mall button asks for store 13.
		Assert.Equal(new ulong[] { 2007, 13 }, new[] { (ulong)ask.action, ask.data });
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.Emblem, data = 100 } } });
		GameHarness.Deliver(new pt_store_info_d033 { store_id = 13, cell_list = { new store_cell_info { cell_id = 1, config_id = 139001 }, new store_cell_info { cell_id = 2, config_id = 139002 } } });
		JacketPotMallWnd mall = GameCenter.uIMng.GetGui<JacketPotMallWnd>();
		Assert.Equal(2, mall.uiFather.GetComponentsInChildren<NormalMallItem>().Length);
		// The emblem count set below shows on the mall label.
		Assert.Equal("[b]100", mall.jackpotLabel.text);
		GameHarness.Click(mall.confirmBtn.gameObject);
		Assert.Equal("确定花费[b]30奖章购买吗？", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		pt_store_buy_d034 buy = GameHarness.Sent<pt_store_buy_d034>();
		Assert.Equal(new uint[] { 13, 1, 1 }, new[] { buy.store_id, buy.cell_id, buy.buy_num });
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = { new item_des { id = 501, type = 70003, num = 1, pos = 1 } } });
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.Emblem, data = 70 } } });
		// 100 emblems minus the price of 30 leaves 70, and the bought item is in the bag.
		Assert.Equal(new[] { "[b]70", "1" }, new[] { mall.jackpotLabel.text, GameCenter.inventoryMng.GetNumberByID(70003).ToString() });
		GameHarness.Click(mall.uiFather.GetComponentsInChildren<NormalMallItem>()[1].gameObject);
		GameHarness.Click(mall.confirmBtn.gameObject);
		// The second item is refused for lack of emblems, and no buy is sent.
		Assert.Equal("奖章不足", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		Assert.DoesNotContain(GameHarness.AllSent(), p => p is pt_store_buy_d034);
	}

	[Fact]
	public void LimitGiftShowsItsPackBuysItOnceAndRefusesASecondBuy()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.LIMITGIFT);
		LimitGiftWnd wnd = GameCenter.uIMng.GetGui<LimitGiftWnd>();
		// The pack's two items show from the start.
		Assert.Equal(new[] { 70003, 10002 }, System.Array.ConvertAll(wnd.itemGrid.GetComponentsInChildren<ItemUI>(), i => i.EQInfo.EID));
		GameHarness.Click(wnd.rechargeBtn);
		pt_action_int_d003 buy = GameHarness.Sent<pt_action_int_d003>();
		// Buying sends 1421 with pack 101.
		Assert.Equal(new ulong[] { 1421, 101 }, new[] { (ulong)buy.action, buy.data });
		// After the success for 101, a second click shows the already-bought message and sends
		// nothing.
		GameHarness.Deliver(new pt_recharge_succ_d232 { recharge_id = 101 });
		GameHarness.Click(wnd.rechargeBtn);
		Assert.Equal("限时礼包已购买", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		Assert.DoesNotContain(GameHarness.AllSent(), p => p is pt_action_int_d003);
	}

	/// <summary>The main window reads the three operator activities, which the server answers with (here none running).</summary>
	static void OpenRechargeReward()
	{
		GameHarness.Deliver(new pt_single_recharge_info_d302());
		GameHarness.Deliver(new pt_repeat_recharge_info_d303());
		GameHarness.Deliver(new pt_gift_recharge_info_d304());
		GameCenter.uIMng.SwitchToUI(GUIType.RECHARGEREWARD);
		// Takes every packet sent so far, so a test's next Sent reads what its own clicks send.
		GameHarness.AllSent();
	}

	[Fact]
	public void PlayCircleShowsWheelAndPoolSpinsAndShowsTheWinTheBagAndTheRecords()
	{
		GameHarness.EnterCity();
		// Config arrives with id 2 before id 1; the wheel shows items in config id order, 70003
		// then 70004.
		GameHarness.Deliver(new pt_turning_wheel_config_d25f { data = { new pt_turning_wheel_config_d25f__data { config_id = 2, item = 70004, num = 2, wheelType = 1 }, new pt_turning_wheel_config_d25f__data { config_id = 1, item = 70003, num = 5, wheelType = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.RANDCHEST);
		GameHarness.AllSent();
		GameHarness.Click(GameCenter.uIMng.GetGui<RandomChestWnd>().playCircleBtn);
		// The play-circle page asks 8032.
		Assert.Equal(8032, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_ret_wheel_info_e128 { pool = 5000 });
		PlayCircleSubWnd page = GameCenter.uIMng.GetGui<RandomChestWnd>().GetComponentInChildren<PlayCircleSubWnd>();
		Assert.Equal(new[] { 70003, 70004 }, Ids(page.wheelItems));
		// Pool 5000 and no torches held; one spin costs 100 and ten cost 900.
		Assert.Equal(new[] { "5000", "0", "100", "900" }, new[] { page.poolLabel.text, page.itemCountLabel.text, page.oneCostLabel.text, page.tenCostLabel.text });
		GameHarness.Click(page.itemBtn);
		// Spinning with the item button needs torches, so it is refused.
		Assert.Equal("火把不足", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		GameHarness.Click(page.oneBtn);
		pt_action_int_d003 spin = GameHarness.Sent<pt_action_int_d003>();
		// The diamond spin sends 8033 with 1.
		Assert.Equal(new ulong[] { 8033, 1 }, new[] { (ulong)spin.action, spin.data });
		// Ids here are wheel config ids: id 2 gives 70004. The pool drops by 300, from 5000 to
		// 4700.
		GameHarness.Deliver(new pt_ret_gamble_price_e125 { sort = 1, diamo = 300, ids = { new id_list { id = 2 } } });
		Assert.Equal(new[] { 70004 }, Ids(page.resultItems));
		Assert.Equal("4700", page.poolLabel.text);
		GameHarness.Deliver(new pt_ret_items_buffer_e126 { items = { new pt_ret_items_buffer_e126__items { item_id = 70003, item_num = 3 } } });
		// The buffered bag lists item 70003.
		Assert.Equal(new[] { 70003 }, Ids(page.bagItems));
		GameHarness.Click(page.recordBtn);
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_d002 a && a.action == 8039);
		GameHarness.Deliver(new pt_ret_gamble_record_e12a { gamble_records = { new gamble_record(), new gamble_record() } });
		// The record label shows how many records came, here 2.
		Assert.Equal("2", page.recordLabel.text);
	}

	[Fact]
	public void LuckyCircleShowsTheTurnsTurnsOnceAndShowsTheWin()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.RANDCHEST);
		GameHarness.AllSent();
		GameHarness.Click(GameCenter.uIMng.GetGui<RandomChestWnd>().luckyCircleBtn);
		// The lucky-circle page asks 8030.
		Assert.Equal(8030, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_ret_gamble_info_e124 { times = 2 });
		LuckyCircleSubWnd page = GameCenter.uIMng.GetGui<RandomChestWnd>().GetComponentInChildren<LuckyCircleSubWnd>();
		Assert.Equal("2", page.timesLabel.text);
		GameHarness.Click(page.turnBtn);
		pt_action_int_d003 turn = GameHarness.Sent<pt_action_int_d003>();
		// Turning sends 8031 with 3.
		Assert.Equal(new ulong[] { 8031, 3 }, new[] { (ulong)turn.action, turn.data });
		// Ids here are item ids, shown as they come, with 50 diamonds won.
		GameHarness.Deliver(new pt_ret_gamble_price_e125 { diamo = 50, ids = { new id_list { id = 70003 }, new id_list { id = 10002 } } });
		Assert.Equal(new[] { 70003, 10002 }, Ids(page.rewardItems));
		Assert.Equal("50", page.diamondLabel.text);
	}

	/// <summary>
	/// Returns the EIDs of the container's items in child order, skipping slots whose EQInfo is
	/// null.
	/// </summary>
	static int[] Ids(ItemUIContainer _items)
	{
		return System.Array.ConvertAll(System.Array.FindAll(_items.GetComponentsInChildren<ItemUI>(), i => i.EQInfo != null), i => i.EQInfo.EID);
	}
}
