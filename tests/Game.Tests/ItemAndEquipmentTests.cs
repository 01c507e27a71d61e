/*
 * Exercises the bag, item tips and the strengthen, star up, recast, inlay, furnace, recycle,
 * synthesis, fitting room, rune, artifact, companion and reward windows against the shipped data.
 * Most tests start from EnterWithBag, which delivers one task and a fixed bag: a worn level 2
 * sword instance 1, a helmet instance 2, five potions instance 3 and nine strengthen stones
 * instance 4, plus any extra items. A test opens a window, clicks, then checks labels and the
 * packets the client sent, delivering the server's answer where the flow waits for one. Instance
 * ids, not config ids, are what most requests carry.
 */
using System.Collections.Generic;
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

public class ItemAndEquipmentTests
{
	/// <summary>
	/// Argument order is instance id then config id, the reverse of how they land in item_des: type
	/// gets the config id, id gets the instance; callers also pass the instance id as pos.
	/// </summary>
	static item_des Item(uint _inst, uint _id, uint _num, uint _pos, uint _lev = 0)
	{
		return new item_des { type = _id, id = _inst, num = _num, pos = _pos, lev = _lev };
	}

	/// <summary>Enters the city with a worn sword (lv 2), a helmet, potions and strengthen stones in the bag.</summary>
	static void EnterWithBag(params item_des[] _more)
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { new task_list_info { taskid = 1, taskstep = 1, state = 1 } } });
		// The sword is built inline because it needs level 2 and two props; pos 10001 keeps it out
		// of the bag grid, as the sell test's remaining names show.
		GameHarness.Deliver(new pt_item_info_d007 { bag_lev = 1, item_list = new List<item_des> {
			new item_des { type = 70001, id = 1, num = 1, pos = 10001, lev = 2, prop1 = 1, prop2 = 2 }, Item(2, 70002, 1, 2), Item(3, 70003, 5, 3), Item(4, 70005, 9, 4) }.Concat(_more).ToList() });
		// Drains what entry and bag loading sent, so later AllSent and Sent calls see only what
		// the test's own clicks cause.
		GameHarness.AllSent();
	}

	/// <summary>
	/// The shared message window; tests read its dialog text, buttons and quick buy part.
	/// </summary>
	static MessageWnd Message()
	{
		return GameCenter.uIMng.GetGui<MessageWnd>();
	}

	[Fact]
	public void BagShowsServerItemsAndNewEquipTipUsesIt()
	{
		EnterWithBag();
		GameHarness.Click(GameCenter.uIMng.GetGui<MainFightWnd>().bagBut.gameObject);
		BackPackWnd bag = GameCenter.uIMng.GetGui<BackPackWnd>();
		// Only active cells with an item count; empty cells keep a null EQInfo.
		List<string> names = bag.itemUIContainer.girdDic.Values.Where(x => x.gameObject.activeSelf && x.EQInfo != null).Select(x => x.EQInfo.ItemName).ToList();
		Assert.Contains("试炼头盔", names);
		Assert.Contains("回复药水", names);
		// A new helmet, instance 9, arrives in an item change packet and the main HUD's better
		// item tip takes it up.
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = new List<item_des> { Item(9, 70002, 1, 9) } });
		BetterItemTip tip = GameCenter.uIMng.GetGui<MainFightWnd>().itemTip;
		Assert.Equal("试炼头盔", tip.curShowItem.EQInfo.ItemName);
		Assert.True(tip.gameObject.activeSelf);
		// The four items of EnterWithBag plus helmet 9 make 5.
		Assert.Equal(5, GameCenter.inventoryMng.BackPackDictionary.Count);
		GameHarness.Click(tip.useItem);
		// Runs frames for 0.3 real seconds before the use request is looked for; it carries data
		// 2.
		GameHarness.RunUntil(() => false, 0.3f);
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_int_d003 a && a.action == 1068 && a.data == 2);
	}

	[Fact]
	public void ExpandBagAsksAndSends()
	{
		EnterWithBag();
		GameCenter.uIMng.SwitchToUI(GUIType.BACKPACK);
		GameHarness.Click(GameCenter.uIMng.GetGui<BackPackWnd>().ExpandButton.gameObject);
		// Expanding asks first through the message window; only the ok click sends the request.
		Assert.Equal("消耗30钻石扩充背包5格，确定吗？", Message().dialogLab.text);
		GameHarness.Click(Message().okBtn);
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_d002 a && a.action == 1008);
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = new List<item_des> { Item(8, 1831, 3, 8) } });
		// Item 1831 arrives as instance 8 with num 3; BagSlot needs it in the bag before the
		// click.
		GameHarness.Click(BagSlot(1831).gameObject);
		GameHarness.Click(GameCenter.uIMng.GetGui<EquipmentTooltipWnd>().actionLabs[0].gameObject);
		pt_action_two_int_d012 use = GameHarness.Sent<pt_action_two_int_d012>();
		// Using it sends the action with the instance 8 and the whole count 3.
		Assert.Equal((1015L, 8UL, 3UL), (use.action, use.data_One, use.data_Two));
	}

	[Fact]
	public void StrengthenSendsRequestForWornSword()
	{
		EnterWithBag();
		GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.STRENG);
		StrengWnd wnd = GameCenter.uIMng.GetGui<StrengWnd>();
		GameHarness.Frames(1);
		// The label shows the worn sword's level 2 from its item_des over 5.
		Assert.Equal("2/5", wnd.StrengthObj.EquipmentLv.text);
		GameHarness.Click(wnd.StrengthObj.StrengBut.gameObject);
		// The strengthen request names the worn sword by instance id 1.
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_int_d003 a && a.action == 1019 && a.data == 1);
	}

	[Fact]
	public void StarUpBuysMissingStonesThenSends()
	{
		EnterWithBag();
		GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.STARUP);
		GameHarness.Frames(1);
		GameHarness.Click(GameCenter.uIMng.GetGui<StrengWnd>().InstarObj.StarUpBut.gameObject);
		// Star up lacks stones, so the quick buy part of the message window opens instead of a
		// request.
		QuickBuyUI quick = Message().quickBuy;
		Assert.True(quick.gameObject.activeSelf);
		Assert.Equal("4", quick.feeLabel.text);
		quick.ClickQuickBuy();
		pt_req_quick_buy_d15d buy = GameHarness.Sent<pt_req_quick_buy_d15d>();
		Assert.Equal(70006u, buy.quick_buy_item);
		// The quick buy asks for two of item 70006 at a fee of 4.
		Assert.Equal(2u, buy.quick_buy_num);
		GameHarness.Deliver(new pt_quick_buy_succeed_d160());
		// The star up request goes out only after the quick buy success packet, on instance 1.
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_int_d003 a && a.action == 1020 && a.data == 1);
	}

	[Fact]
	public void RecastAsksShowsServerResultAndConfirms()
	{
		// Config 7, twenty of them, is the extra item here; RecastWithoutStonesSaysSo makes the
		// same click without it.
		EnterWithBag(Item(5, 7, 20, 5));
		GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.RECAST);
		GameHarness.Frames(1);
		Recast recast = GameCenter.uIMng.GetGui<StrengWnd>().RecastObj;
		GameHarness.Click(recast.recastBut.gameObject);
		// The recast request names instance 1; the result panel waits for the return packet with
		// two new props.
		Assert.Equal(1, GameHarness.Sent<pt_item_recoin_d116>().item_id);
		GameHarness.Deliver(new pt_item_recoin_return_d117 { item_prop_list = new List<uint> { 3, 4 } });
		Assert.True(recast.getRecastObj.activeSelf);
		GameHarness.Click(recast.okBut.gameObject);
		// Confirming the result is a separate request on instance 1.
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_int_d003 a && a.action == 1051 && a.data == 1);
	}

	[Fact]
	public void RecastWithoutStonesSaysSo()
	{
		EnterWithBag();
		GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.RECAST);
		GameHarness.Frames(1);
		GameHarness.Click(GameCenter.uIMng.GetGui<StrengWnd>().RecastObj.recastBut.gameObject);
		// Without item 7 the click only records the shortage message in the message history.
		Assert.Contains("洗练石不足", GameCenter.messageMng.history);
	}

	/// <summary>
	/// Opens the bag from the HUD and switches to its recycle toggle; the bag must stay open beside
	/// the recycle window, not be replaced by it.
	/// </summary>
	static RecycleWnd OpenRecycleBesideBag()
	{
		GameHarness.Click(GameCenter.uIMng.GetGui<MainFightWnd>().bagBut.gameObject);
		BackPackWnd bag = GameCenter.uIMng.GetGui<BackPackWnd>();
		GameHarness.Click(bag.recycleToggle.gameObject);
		GameHarness.Frames(1);
		Assert.NotNull(GameCenter.uIMng.GetGui<BackPackWnd>());
		return GameCenter.uIMng.GetGui<RecycleWnd>();
	}

	/// <summary>
	/// Finds the bag cell holding the given config id; First throws when no cell holds it, so the
	/// item must be in the bag already.
	/// </summary>
	static ItemUI BagSlot(int _eid)
	{
		return GameCenter.uIMng.GetGui<BackPackWnd>().itemUIContainer.girdDic.Values.First(x => x.EQInfo != null && x.EQInfo.EID == _eid);
	}

	[Fact]
	public void QuickRecycleSendsLowQualityEquipment()
	{
		// Two more swords, instances 6 and 7, lie in the bag; quick recycle must take both and
		// leave the worn sword 1.
		EnterWithBag(Item(6, 70001, 1, 6), Item(7, 70001, 1, 7));
		RecycleSubWnd sub = OpenRecycleBesideBag().GetComponentInChildren<RecycleSubWnd>();
		GameHarness.Click(sub.quickRecycleBut.gameObject);
		GameHarness.Click(sub.recycleBut.gameObject);
		pt_req_item_recycle_d104 sent = GameHarness.Sent<pt_req_item_recycle_d104>();
		// Sorted before comparing, so the order the client lists them in does not count.
		Assert.Equal(new uint[] { 6, 7 }, sent.recycle_list.Select(x => x.item_id).OrderBy(x => x).ToArray());
	}

	[Fact]
	public void SynthesisOfSelectedPotions()
	{
		EnterWithBag();
		RecycleWnd wnd = OpenRecycleBesideBag();
		wnd.recycleTog.value = false;
		GameHarness.Click(wnd.synthesisTog.gameObject);
		GameHarness.Click(BagSlot(70003).gameObject);
		SynthesisSubWnd sub = wnd.GetComponentInChildren<SynthesisSubWnd>();
		// Five potions held against a cost of 3, with the label's color markup kept.
		Assert.Equal("[13ef13]5[-][13ef13]/3", sub.itemNumCost.text);
		GameHarness.Click(sub.synthesisBtn.gameObject);
		// data 3 is the potions' instance id.
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_int_d003 a && a.action == 1098 && a.data == 3);
	}

	[Fact]
	public void FittingRoomListsSuitsOfOwnClass()
	{
		EnterWithBag();
		GameCenter.uIMng.SwitchToUI(GUIType.FITTINGROOM, SubGUIType.SUIT);
		// Opening the suit tab sends a request first; the list fills only from the dress suit
		// answer.
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_d002 a && a.action == 85);
		GameHarness.Deliver(new pt_dress_suit_data_d262 { dress_suit_list = { new pt_dress_suit_data_d262__dress_suit_list { id = 70001 } } });
		SuitWnd suit = GameCenter.uIMng.GetGui<FittingRoomWnd>().GetComponentInChildren<SuitWnd>();
		string[] names = suit.GetComponentsInChildren<SuitItem>().Select(x => x.suitName.text).ToArray();
		Assert.Equal(new[] { "[b]烈焰战装", "[b]寒霜战装" }, names);
		// The pet part shows the first suit's pet, and noPet is active since no pet was delivered.
		Assert.Equal(("[b]火灵", "Item_70311", true), (suit.petName.text, suit.petSprite.spriteName, suit.noPet.activeSelf));
	}

	[Fact]
	public void GrowCanonGuideClosesAndClearsTheFlag()
	{
		GameHarness.EnterCity();
		// The flag is set by hand so closing the window can be seen to clear it.
		GameCenter.settlementMng.NeedStongWnd = true;
		GameCenter.uIMng.SwitchToUI(GUIType.GROWCANONGUIDE, GUIType.NONE);
		GameHarness.Click(GameCenter.uIMng.GetGui<GrowCanonWnd>().closeBtn);
		Assert.Null(GameCenter.uIMng.GetGui<GrowCanonWnd>());
		Assert.False(GameCenter.settlementMng.NeedStongWnd);
	}

	[Fact]
	public void InlayOpensNextGemAfterConfirm()
	{
		EnterWithBag();
		// Gem 70101 at level 1 is open; clicking gem2 asks, at a cost of stones, to open 70102.
		GameHarness.Deliver(new pt_return_gem_update_d103 { gem_list = { new gem_list { gem_id = 70101, gem_lev = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.INLAY);
		GameHarness.Frames(1);
		Inlay inlay = GameCenter.uIMng.GetGui<StrengWnd>().InlayObj;
		GameHarness.Click(inlay.gem2.gameObject);
		Assert.Equal("开启该宝石需要消耗4个强化石，确定开启吗？", Message().dialogLab.text);
		GameHarness.Click(Message().okBtn);
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_int_d003 a && a.action == 1021 && a.data == 70102);
	}
	[Fact]
	public void PowerPotOpensSecondFurnaceAndShowsServerLevel()
	{
		EnterWithBag();
		GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.POWERPOT);
		GameHarness.Frames(1);
		PowerPot pot = GameCenter.uIMng.GetGui<StrengWnd>().GetComponentInChildren<PowerPot>();
		// Furnace data arrives after the page is built; the first furnace then shows level 2 and 9
		// held against 4 needed, the second is closed and the third opens at level 40.
		GameHarness.Deliver(new pt_strength_oven_info_d186 { strength_oven_list = { new pt_strength_oven_info_d186__strength_oven_list { oven_id = 70101, oven_lev = 2 } } });
		Assert.Equal("烈焰熔炉", pot.powePotUIArray[0].name.text);
		Assert.Equal(" Lv.2", pot.powePotUIArray[0].curLv.text);
		Assert.Equal("9/4", pot.powePotUIArray[0].neddMaterialNum.text);
		Assert.True(pot.powePotUIArray[1].closeObj.activeSelf);
		Assert.Equal("40", pot.powePotUIArray[2].openLv.text);
		GameHarness.Click(pot.powePotUIArray[1].openBtn.gameObject);
		GameHarness.Click(pot.powePotUIArray[0].updateLevel.gameObject);
		// One AllSent collects both requests: opening furnace 70102 and levelling 70101.
		List<Pt> sent = GameHarness.AllSent();
		Assert.Contains(sent, p => p is pt_action_int_d003 a && a.action == 1282 && a.data == 70102);
		Assert.Contains(sent, p => p is pt_action_int_d003 a && a.action == 1283 && a.data == 70101);
	}
	[Fact]
	public void RunesOfSkillShowAndEquipTheSecond()
	{
		GameHarness.EnterCity();
		// Skill 80001 holds runes 80011 and 80012 with 80011 in use; the first rune's description
		// shows until the second is chosen.
		GameHarness.Deliver(new pt_usr_skill_list_d01d { skill_list = { new other_usr_skill { skill_id = 80001, skill_lev = 3, rune_id = 80011, rune_list = { 80011, 80012 } } } });
		GameCenter.uIMng.SwitchToUI(GUIType.SKILLUPGRADE, SubGUIType.SKILLUPGRUADE);
		SkillSubWnd wnd = GameCenter.uIMng.GetGui<SkillUpgradesWnd>().GetComponentInChildren<SkillSubWnd>();
		GameHarness.Frames(2);
		GameHarness.Click(wnd.skillContainer.grid.GetComponentInChildren<SkillUI>().gameObject);
		RuneUI[] runes = wnd.runeUIContainer.GetComponentsInChildren<RuneUI>().Where(r => r.CurRuneInfo != null).ToArray();
		Assert.Equal(new[] { "基础烈焰", "爆裂烈焰" }, runes.Select(r => r.runeName.text).ToArray());
		Assert.Equal("符文效果：基础符文", wnd.runeUIContainer.RuneDes.text);
		GameHarness.Frames(1);
		GameHarness.Click(runes[1].gameObject);
		Assert.True(wnd.SetChoiseBut.gameObject.activeSelf);
		GameHarness.Click(wnd.SetChoiseBut.gameObject);
		// Choosing the second rune sends 80012 in data_Two; the view changes only when the skill
		// list comes back with rune_id 80012.
		pt_action_two_int_d012 ask = GameHarness.Sent<pt_action_two_int_d012>();
		Assert.Equal(80012UL, ask.data_Two);
		GameHarness.Deliver(new pt_usr_skill_list_d01d { skill_list = { new other_usr_skill { skill_id = 80001, skill_lev = 3, rune_id = 80012, rune_list = { 80011, 80012 } } } });
		Assert.True(wnd.GotCurRune.activeSelf);
		Assert.Equal("符文效果：进阶符文", wnd.runeUIContainer.RuneDes.text);
	}
	[Fact]
	public void ArtifactForgesFirstAndRefusesSecondWithoutStones()
	{
		// Adds a spare sword and an item 70006; the artifact list shows two kits and the first
		// needs 5 stones, 9 held.
		EnterWithBag(Item(6, 70001, 1, 6), Item(7, 70006, 1, 7));
		GameCenter.uIMng.SwitchToUI(GUIType.ARTIFACT);
		ArtifactWnd wnd = GameCenter.uIMng.GetGui<ArtifactWnd>();
		Artifact[] kits = wnd.classGrid.GetComponentsInChildren<Artifact>();
		Assert.Equal(new[] { "炎龙神剑", "玄冰神盔" }, kits.Select(k => k.artifactName.text).ToArray());
		Assert.Equal("强化石 9/5", wnd.materials[0].text);
		GameHarness.Click(wnd.forgeBtn.gameObject);
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_int_d003 a && a.action == 1348 && a.data == 70201);
		// Stones drop to 4 by an item change, then the forging answer refreshes the label, now in
		// color markup as 4 is short of 5.
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = new List<item_des> { Item(4, 70005, 4, 4) } });
		GameHarness.Deliver(new pt_artifact_forging_d417());
		Assert.Equal("强化石 [ff0000]4/5[-]", wnd.materials[0].text);
		GameHarness.Click(kits[1].gameObject);
		Assert.Equal("玄冰神盔", wnd.artifactName.text);
		GameHarness.Click(wnd.forgeBtn.gameObject);
		// With 4 of 5 stones the second forge records the shortage message.
		Assert.Contains("材料不足", GameCenter.messageMng.history);
	}
	[Fact]
	public void BagTipSellsPotionAndServerAnswerRemovesIt()
	{
		EnterWithBag();
		GameCenter.uIMng.SwitchToUI(GUIType.BACKPACK);
		GameHarness.Click(BagSlot(70003).gameObject);
		EquipmentTooltipWnd tip = GameCenter.uIMng.GetGui<EquipmentTooltipWnd>();
		// A potion's tip offers two active actions, the second of them sells.
		Assert.Equal(new[] { "使用", "出售" }, tip.actionLabs.Where(l => l.gameObject.activeSelf).Select(l => l.text).ToArray());
		GameHarness.Click(tip.actionLabs[1].gameObject);
		pt_action_two_int_d012 sell = GameHarness.Sent<pt_action_two_int_d012>();
		// Selling sends the instance 3 and the whole stack of 5.
		Assert.Equal((1007L, 3UL, 5UL), (sell.action, sell.data_One, sell.data_Two));
		// num 0 in the change packet removes the potion, leaving helmet and stones; the worn sword
		// is never in the grid.
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = new List<item_des> { Item(3, 70003, 0, 3) } });
		List<string> names = GameCenter.uIMng.GetGui<BackPackWnd>().itemUIContainer.girdDic.Values.Where(x => x.EQInfo != null).Select(x => x.EQInfo.ItemName).ToList();
		Assert.Equal(new[] { "试炼头盔", "强化石" }, names);
	}

	[Fact]
	public void MissingExpPotionOffersQuickBuy()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE, SubGUIType.ENTOURAGE_BRIEF);
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = new List<pt_entourage_info_d011> { new pt_entourage_info_d011 { eType = 1, eLev = 10, eState = 1 } } });
		EntourageBriefWnd brief = GameCenter.uIMng.GetGui<NewEntourageWnd>().briefWnd;
		GameHarness.Click(brief.addExpBtn.gameObject);
		// The exp button reacts to press, not click, so its UIEventListener onPress is called
		// directly.
		UIEventListener.Get(brief.addExpBtns[0].gameObject).onPress(brief.addExpBtns[0].gameObject, true);
		Assert.Contains("初级经验丹不足", GameCenter.messageMng.history);
		Assert.Equal("3", Message().quickBuy.feeLabel.text);
		Message().quickBuy.ClickQuickBuy();
		// The quick buy for the missing potion costs 3 and asks for item 5015.
		Assert.Equal(5015u, GameHarness.Sent<pt_req_quick_buy_d15d>().quick_buy_item);
	}

	[Fact]
	public void SuitClickShowsItsFashionMountAndPet()
	{
		EnterWithBag();
		// The first pet has state 2 and the second none; the first suit then shows hasPet and,
		// after the second suit is clicked, noPet.
		GameHarness.Deliver(new pt_pet_d201 { pets = { new pet_info { config_id = 70301, state = 2 }, new pet_info { config_id = 70302 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.FITTINGROOM, SubGUIType.SUIT);
		SuitWnd suit = GameCenter.uIMng.GetGui<FittingRoomWnd>().GetComponentInChildren<SuitWnd>();
		Assert.Equal(("[b]烈焰战衣", "[b]赤焰战马", "[b]火灵"), (suit.fashionName.text, suit.mountName.text, suit.petName.text));
		Assert.True(suit.hasPet.activeSelf);
		GameHarness.Click(suit.GetComponentsInChildren<SuitItem>()[1].gameObject);
		Assert.Equal(("[b]寒霜战装", "[b]寒霜战衣", "[b]寒霜战马", "[b]冰灵", "400"), (suit.suitname.text, suit.fashionName.text, suit.mountName.text, suit.petName.text, suit.gs.text));
		Assert.True(suit.noPet.activeSelf);
		// The value label keeps its markup and ends with Environment.NewLine, so its line break
		// follows the platform.
		Assert.Equal("[b][666666]防御+40" + System.Environment.NewLine + "[-]", suit.value.text);
	}

	[Fact]
	public void EquipImpRewardClaimsTierAndShowsNext()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.EQUIPIMPREWARD);
		// Opening the window alone sends the info request, before any packet is delivered.
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal((1410L, 6UL), (ask.action, ask.data));
		// Tier 70401 with state 0 gets a take button, 70402 with state 2 keeps it hidden.
		GameHarness.Deliver(new pt_hero_equip_reward_info_d603 { rewards_type = 6, rewards = { new reward_state_info { id = 70401, state = 0 }, new reward_state_info { id = 70402, state = 2 } } });
		EquipImpRewardWnd wnd = GameCenter.uIMng.GetGui<EquipImpRewardWnd>();
		EquipHeroItem[] rows = wnd.grid.GetComponentsInChildren<EquipHeroItem>();
		Assert.Equal(new[] { "[b]全身装备强化到+5", "[b]全身装备强化到+10" }, rows.Select(r => r.des.text).ToArray());
		Assert.Equal("强化石", rows[0].grid.GetComponentInChildren<ItemUI>().EQInfo.ItemName);
		Assert.False(rows[1].receiveBtn.activeSelf);
		GameHarness.Click(rows[0].receiveBtn);
		pt_action_two_int_d012 get = GameHarness.Sent<pt_action_two_int_d012>();
		Assert.Equal((1411L, 6UL, 70401UL), (get.action, get.data_One, get.data_Two));
		GameHarness.Deliver(new pt_hero_equip_reward_succ_d604 { rewards_type = 6, id = 70401 });
		// After the success packet the claimed tier leaves the list and the next one shows, so two
		// rows remain.
		Assert.Equal(new[] { "[b]全身装备强化到+10", "[b]全身装备强化到+15" }, wnd.grid.GetComponentsInChildren<EquipHeroItem>().Select(r => r.des.text).ToArray());
	}
	[Fact]
	public void ItemTipListsWhereToObtainStonesAndOpensIt()
	{
		EnterWithBag();
		GameCenter.uIMng.SwitchToUI(GUIType.BACKPACK);
		GameHarness.Click(BagSlot(70005).gameObject);
		EquipmentTooltipWnd tip = GameCenter.uIMng.GetGui<EquipmentTooltipWnd>();
		GameHarness.Click(tip.obtainBtn);
		// The obtain box lists two sources, the second named after the bag.
		ObtainObject[] rows = tip.obtainBox.grid.GetComponentsInChildren<ObtainObject>();
		Assert.Equal(new[] { "宝石镶嵌", "背包合成" }, rows.Select(r => r.obtainName.text).ToArray());
		Assert.Equal("背包", rows[1].obtainSysName.text);
		GameHarness.Click(rows[0].obtainBtn);
		// Clicking a source closes the tip and opens the strengthen window.
		Assert.Null(GameCenter.uIMng.GetGui<EquipmentTooltipWnd>());
		Assert.NotNull(GameCenter.uIMng.GetGui<StrengWnd>());
	}

	[Fact]
	public void EquipTipShowsOpenGemAndLocksTheNext()
	{
		// A spare sword, instance 5, gives a bag cell whose tip shows the gems.
		EnterWithBag(Item(5, 70001, 1, 5));
		GameHarness.Deliver(new pt_return_gem_update_d103 { gem_list = { new gem_list { gem_id = 70101, gem_lev = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.BACKPACK);
		GameHarness.Click(BagSlot(70001).gameObject);
		MiniGem[] gems = GameCenter.uIMng.GetGui<EquipmentTooltipWnd>().gems;
		// The des text breaks with \n, unlike the suit value label.
		Assert.Equal("Lv1红宝石\n攻击：24", gems[0].des.text);
		Assert.Equal(("gem_1", false), (gems[0].icon.spriteName, gems[0].lockicon.activeSelf));
		Assert.True(gems[1].lockicon.activeSelf);
		// With one gem open the second shows locked and the third is hidden.
		Assert.False(gems[2].gameObject.activeSelf);
	}

	[Fact]
	public void FriendHistoryButtonListsRecentPlayersAndAddsOne()
	{
		EnterWithBag();
		MainFightWnd main = GameCenter.uIMng.GetGui<MainFightWnd>();
		// The history button shows only once history arrives.
		Assert.False(main.friendHistory.activeSelf);
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 3, history_info_list = { new history_info_list { history_sort = 0, object_name = "路人甲", time = 1000 }, new history_info_list { history_sort = 1, object_name = "仇家乙", time = 2000 } } });
		Assert.True(main.friendHistory.activeSelf);
		GameHarness.Click(main.friendHistory);
		Assert.NotNull(GameCenter.uIMng.GetGui<NewFriendMainWnd>());
		HistorySingle[] rows = GameCenter.uIMng.GetGui<HistoryItemsWnd>().historygrid.GetComponentsInChildren<HistorySingle>();
		// Rows come newest first by time, 2000 before 1000, and the history_sort 1 row shows the
		// enemy mark.
		Assert.Equal(new[] { "[b]仇家乙", "[b]路人甲" }, rows.Select(r => r.personName.text).ToArray());
		Assert.Equal((true, false), (rows[0].enemyObj.activeSelf, rows[1].enemyObj.activeSelf));
		GameHarness.Click(rows[1].addBtn.gameObject);
		// Adding sends the name as a string request.
		Assert.Equal("路人甲", GameHarness.Sent<pt_action_string_d004>().data);
	}

	[Fact]
	public void NewPetPreviewShowsItThenCloses()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_item_model_d136 { item_id = 73001 });
		GetThingsPreview wnd = GameCenter.uIMng.GetGui<GetThingsPreview>();
		Assert.Equal(("[b]宠物", "[b]啸月狼"), (wnd.typeLab.text, wnd.nameLab.text));
		Assert.False(wnd.closeBtn.gameObject.activeSelf);
		// The close button shows only after a delay, so the test waits up to 3 real seconds.
		Assert.True(GameHarness.RunUntil(() => wnd.closeBtn.gameObject.activeSelf, 3f));
		Assert.False(wnd.entourageFightBtn.gameObject.activeSelf);
		GameHarness.Click(wnd.closeBtn.gameObject);
		// Closing also takes frames before the window is gone.
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<GetThingsPreview>() == null, 2f));
	}

	[Fact]
	public void CompanionStarUpShowsResultAndClosesBackToCompanions()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = new List<pt_entourage_info_d011> { new pt_entourage_info_d011 { eType = 1, eLev = 10, eState = 1, eStar = 2,
			property_list = new[] { 13, 1, 7, 5, 23, 8 }.Select(t => new pt_entourage_info_d011__property_list { propertyId = t, propertyVal = 10 }).ToList() } } });
		// The list sets star 2 with six properties; one info packet with star 3 opens the result
		// as 2 to 3.
		GameHarness.Deliver(new pt_entourage_info_d011 { eType = 1, eLev = 10, eState = 1, eStar = 3 });
		StarUpUI wnd = GameCenter.uIMng.GetGui<StarUpUI>();
		Assert.Equal("2星 → 3星 ↑", wnd.starLab.text);
		GameHarness.Click(wnd.closeBtn);
		Assert.Null(GameCenter.uIMng.GetGui<StarUpUI>());
		// Closing the result returns to the companion main window.
		Assert.NotNull(GameCenter.uIMng.GetGui<EntourageMainWnd>());
	}
}
