/*
 * Covers the character screens by feeding player, skill, title, mastery, fashion, buff and
 * property packets and reading what the windows show and send. Most tests start from
 * GameHarness.EnterCity; the peak tests use EnterCityWithPeak so the user-info packet can carry a
 * peak level. Skills builds a two-skill list at chosen levels for several tests, Die drops HP to 0
 * and returns the reborn window, and the star-reputation test starts a local StandInServer once,
 * keeping its web port in a static field.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// The character area — character window, view and fashion, skills, titles, mastery,
/// reborn, peak level, star reputation.
/// </summary>
public class CharacterTests
{
	/// <summary>Enters the city as EnterCity does, with a peak level on the character.</summary>
	static void EnterCityWithPeak(uint _peak)
	{
		// Each step waits on the one before: the enter-scene request is read after the user info,
		// the load-scene packet follows it, and RunUntil waits for the HUD; AllSent is read last
		// so the test's own Sent checks start after login.
		GameHarness.Start();
		GameHarness.Connect();
		GameHarness.Deliver(new pt_usr_info_b102 { id = 1001, name = "测试者", prof = 3, level = 30, camp = 1, cur_hp = 500, limit_hp = 500, gold = 100000, money = 1000, paragon_level = _peak });
		GameHarness.Sent<pt_usr_enter_scene_b003>();
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 1001, x = 10, z = 10 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<MainFightWnd>() != null));
		GameHarness.AllSent();
	}

	[Fact]
	public void CharacterWindowShowsPlayerAndOpensPropertyWindow()
	{
		GameHarness.EnterCity();
		CharacterWnd wnd = GameCenter.uIMng.GetGui<CharacterWnd>();
		Assert.NotNull(wnd);
		Assert.Equal("500/500", wnd.HpLable.text);
		Assert.Equal("[b]30", wnd.CurPlayerLv.text);
		// The character button opens the property window and the VIP button the recharge window,
		// while the VIP label stays at 0.
		GameHarness.Click(wnd.CharacterButton);
		PropertyWnd prop = GameCenter.uIMng.GetGui<PropertyWnd>();
		Assert.True(prop.IsOpen);
		Assert.Equal("[b]测试者", prop.nameLable.text);
		GameHarness.Click(wnd.vipButton);
		Assert.True(GameCenter.uIMng.GetGui<VipRechargeMainWnd>().IsOpen);
		Assert.Equal("0", wnd.curVipLevel.text);
	}

	[Fact]
	public void PeakLevelShowsPointsAndSendsAddAndReset()
	{
		EnterCityWithPeak(2);
		GameCenter.uIMng.SwitchToUI(GUIType.INFORMATION, SubGUIType.PEAKLV);
		PeakLevelSubWnd wnd = GameCenter.uIMng.GetGui<StateWnd>().GetComponentInChildren<PeakLevelSubWnd>();
		// With peak level 2 the first label reads 10; after d147 puts 3 on prop 1 and 1 on prop 7
		// the asserts expect 7 and 9.
		Assert.Equal("10", wnd.numbPoint[0].text);
		GameHarness.Deliver(new pt_paragon_level_d147 { paragon_level = { new pt_paragon_level_d147__paragon_level { prop_type = 1, prop_val = 3 }, new pt_paragon_level_d147__paragon_level { prop_type = 7, prop_val = 1 } } });
		Assert.Equal("7", wnd.numbPoint[0].text);
		Assert.Equal("9", wnd.numbPoint[1].text);
		PeakSingle first = wnd.peakParent.GetComponentInChildren<PeakSingle>();
		// The add-point button reacts to its press events, so the test raises a press then a
		// release; that pair sends action 1208, and the reset button sends 1207.
		UIEventListener.Get(first.addPoint).onPress(first.addPoint, true);
		UIEventListener.Get(first.addPoint).onPress(first.addPoint, false);
		Assert.Equal(1208, GameHarness.Sent<pt_action_int_d003>().action);
		GameHarness.Click(wnd.rePoint);
		Assert.Equal(1207, GameHarness.Sent<pt_action_d002>().action);
	}

	[Fact]
	public void PeakResetWithNoPointsSpentShowsMessage()
	{
		EnterCityWithPeak(1);
		GameCenter.uIMng.SwitchToUI(GUIType.INFORMATION, SubGUIType.PEAKLV);
		PeakLevelSubWnd wnd = GameCenter.uIMng.GetGui<StateWnd>().GetComponentInChildren<PeakLevelSubWnd>();
		// With no spent points, reset only adds the nothing-to-reset message as the newest history
		// entry.
		GameHarness.Click(wnd.rePoint);
		Assert.Equal("没有可重置的属性点", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}

	[Fact]
	public void TitleWindowListsTitlesAndWearsOne()
	{
		GameHarness.EnterCity();
		// The player owns title 80001 and wears none, so its row is plain while unowned 80002
		// carries a color prefix.
		GameHarness.Deliver(new pt_ret_titles_e10b { titles = { new title_obj { title = 80001 } }, used = 0 });
		GameCenter.uIMng.SwitchToUI(GUIType.INFORMATION, SubGUIType.TITLE);
		TitleWnd wnd = GameCenter.uIMng.GetGui<StateWnd>().GetComponentInChildren<TitleWnd>();
		// Two frames let the title grid build its rows before they are read.
		GameHarness.Frames(2);
		TitleSingle[] rows = wnd.grid.GetComponentsInChildren<TitleSingle>();
		Assert.Equal(new[] { "初出茅庐", "[727272]百战勇士" }, Array.ConvertAll(rows, r => r.titleName.text));
		Assert.Equal("初出茅庐", wnd.curName.text);
		// Wearing sends action 0xe109 with the title id; the server's confirm sets the current
		// title and shows the take-off button, and a new-title packet later drops 80002's color
		// prefix.
		GameHarness.Click(wnd.useTitle.gameObject);
		pt_action_int_d003 use = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(0xe109, (int)use.action);
		Assert.Equal(80001UL, use.data);
		GameHarness.Deliver(new pt_use_someone_title_e10c { title = 80001 });
		Assert.Equal(80001, GameCenter.titleMng.CurUseTitle.ID);
		Assert.True(wnd.disableTitle.gameObject.activeSelf);
		GameHarness.Deliver(new pt_acquire_new_title_e10a { title = 80002 });
		Assert.Equal(new[] { "初出茅庐", "百战勇士" }, Array.ConvertAll(wnd.grid.GetComponentsInChildren<TitleSingle>(), r => r.titleName.text));
	}

	static pt_usr_skill_list_d01d Skills(uint _lv1, uint _lv2)
	{
		// Raising a skill from level 0 to 1 between two of these lists is what brings up the
		// new-skill tip.
		return new pt_usr_skill_list_d01d { skill_list = { new other_usr_skill { skill_id = 80001, skill_lev = _lv1 }, new other_usr_skill { skill_id = 80002, skill_lev = _lv2 } } };
	}

	[Fact]
	public void SkillWindowListsSkillsAndUpgradesOne()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(Skills(2, 1));
		GameCenter.uIMng.SwitchToUI(GUIType.SKILLUPGRADE, SubGUIType.SKILLUPGRUADE);
		SkillSubWnd wnd = GameCenter.uIMng.GetGui<SkillUpgradesWnd>().GetComponentInChildren<SkillSubWnd>();
		GameHarness.Frames(2);
		SkillUI[] rows = wnd.skillContainer.grid.GetComponentsInChildren<SkillUI>();
		Assert.Equal(new[] { "[b]基础烈焰", "[b]基础冰霜" }, Array.ConvertAll(rows, r => r.itemName.text));
		GameHarness.Click(rows[0].gameObject);
		// Skill 80001 at level 2 needs level 30 and 3000 coin; after the level-3 list it needs 40,
		// shown red since the player is level 30, and 4000 coin.
		Assert.Equal("需要等级30级", wnd.LvUpNeed.text);
		Assert.Equal("3000", wnd.LvUpCoin.text);
		// The same press-then-release pair as the peak add button; it sends action 1062 with the
		// skill id.
		UIEventListener.Get(wnd.UpdateSkill.gameObject).onPress(wnd.UpdateSkill.gameObject, true);
		UIEventListener.Get(wnd.UpdateSkill.gameObject).onPress(wnd.UpdateSkill.gameObject, false);
		pt_action_int_d003 up = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1062, (int)up.action);
		Assert.Equal(80001UL, up.data);
		GameHarness.Deliver(Skills(3, 1));
		Assert.Equal("需要等级[FF0000]40级", wnd.LvUpNeed.text);
		Assert.Equal("4000", wnd.LvUpCoin.text);
	}

	[Fact]
	public void MasteryWindowListsMasteriesAndAsksUpgrade()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.SKILLUPGRADE, SubGUIType.MASTERY);
		// Opening the mastery tab asks with action 9, and rows come from d020 plus config, so the
		// mastery missing from the packet shows LV0 and its unlock level.
		Assert.Equal(9, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_mastery_d020 { masterys = { new mastery_list { mastery_id = 80001, mastery_lev = 1 } } });
		MasteryWnd wnd = GameCenter.uIMng.GetGui<SkillUpgradesWnd>().GetComponentInChildren<MasteryWnd>();
		MasterySingle[] rows = wnd.grid.GetComponentsInChildren<MasterySingle>();
		Assert.Equal(new[] { "[b]剑术专精", "[b]守护专精" }, Array.ConvertAll(rows, r => r.masteryName.text));
		Assert.Equal(new[] { "[b]LV1", "[b]LV0" }, Array.ConvertAll(rows, r => r.masteryLv.text));
		Assert.Equal("[b]40级解锁", rows[1].unlockPlyLv.text);
		Assert.Equal("[b][B3EE3A]500[-]/20", rows[0].itemNum.text);
		GameHarness.Click(rows[0].upBtn.gameObject);
		pt_action_int_d003 up = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(10, (int)up.action);
		Assert.Equal(80001UL, up.data);
		GameHarness.Deliver(new pt_mastery_update_d021 { mastery_id = 80001, mastery_lev = 2 });
		Assert.Equal("[b]LV2", rows[0].masteryLv.text);
		// Updates change the same row in place; at level 5 the upgrade button hides.
		GameHarness.Deliver(new pt_mastery_update_d021 { mastery_id = 80001, mastery_lev = 5 });
		Assert.False(rows[0].upBtn.gameObject.activeSelf);
	}

	/// <summary>The server drops the main player's HP to 0.</summary>
	static RebornWnd Die()
	{
		// Only HP changes, on main player object 1001; two frames let the reborn window open
		// before it is returned.
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.CurHP, data = 0 } } });
		GameHarness.Frames(2);
		return GameCenter.uIMng.GetGui<RebornWnd>();
	}

	[Fact]
	public void RebornWindowShowsCostAndRebornsWithDiamonds()
	{
		GameHarness.EnterCity();
		RebornWnd wnd = Die();
		Assert.True(wnd.IsOpen);
		// The reborn window asks with action 1471 and d60e answers; with times 2 the diamond cost
		// reads 500, the diamond reborn sends 1470 with data 3, and a d60f of type 3 closes the
		// window.
		Assert.Equal(1471, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_reborn_times_d60e { times = 2 });
		Assert.Equal("[b]500", wnd.costNum.text);
		Assert.Equal("[b]2", wnd.rebornTimesLab.text);
		GameHarness.Click(wnd.rebornCurPoint.gameObject);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1470, (int)ask.action);
		Assert.Equal(3UL, ask.data);
		GameHarness.Deliver(new pt_reborn_succ_d60f { reborn_type = 3 });
		Assert.Null(GameCenter.uIMng.GetGui<RebornWnd>());
	}

	[Fact]
	public void RebornWithTooFewDiamondsDisablesDiamondReborn()
	{
		GameHarness.EnterCity();
		RebornWnd wnd = Die();
		GameHarness.Deliver(new pt_reborn_times_d60e { times = 8 });
		// At 8 reborns the cost rises to 1700, beyond what the player holds, so the button is
		// disabled and clicking it sends nothing.
		Assert.Equal("[b]1700", wnd.costNum.text);
		Assert.False(wnd.rebornCurPoint.isEnabled);
		GameHarness.AllSent();
		GameHarness.Click(wnd.rebornCurPoint.gameObject);
		Assert.Empty(GameHarness.AllSent());
	}

	/// <summary>
	/// Shared by every test in this class so the local StandInServer starts only once; 0 means not
	/// yet started.
	/// </summary>
	static int webPort;

	[Fact]
	public void StarReputationShowsRewardsFromWebAndAsksReward()
	{
		if (webPort == 0)
		{
			webPort = GameHarness.FreePort();
			StandInServer.Start(webPort, GameHarness.FreePort());
		}
		// The reward host maps to the local web port so the window's web request reaches
		// StandInServer; RunUntil is needed because rewards arrive by web request, not by Deliver.
		WWW.HostMap["reward-api.example"] = "127.0.0.1:" + webPort;
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.STARREPUTATION);
		StarReputationWnd wnd = GameCenter.uIMng.GetGui<StarReputationWnd>();
		Assert.True(GameHarness.RunUntil(() => wnd.grid.GetComponentsInChildren<ItemUI>().Length == 2));
		Assert.Equal(new[] { "好评礼包", "技能书" }, Array.ConvertAll(wnd.grid.GetComponentsInChildren<ItemUI>(), i => i.EQInfo.ItemName));
		Assert.StartsWith("http://127.0.0.1:", wnd.webstring);
		GameHarness.Click(wnd.goButton.gameObject);
		// Go swaps itself for the receive button within 3 seconds, and receive then sends string
		// action 1346.
		Assert.True(GameHarness.RunUntil(() => wnd.receiveButton.gameObject.activeSelf && !wnd.goButton.gameObject.activeSelf, 3f));
		GameHarness.Click(wnd.receiveButton.gameObject);
		Assert.Equal(1346, GameHarness.Sent<pt_action_string_d004>().action);
	}

	[Fact]
	public void FashionWindowListsDressesAndWearsOne()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CHARACTERVIEW, SubGUIType.CLOTH);
		// The clothes tab asks with action 1203; in d146 a state 1 row is owned and a state 2 row
		// is worn, as the later packet shows.
		Assert.Equal(1203, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_item_model_clothes_d146 { item_model_clothes = { new item_model_clothes { type = 80001, state = 1, lev = 2 } } });
		FashionWnd wnd = GameCenter.uIMng.GetGui<CharacterViewWnd>().GetComponentInChildren<FashionWnd>();
		FashionItem[] rows = wnd.parent.GetComponentsInChildren<FashionItem>();
		Assert.Equal(new[] { "[b]赤焰战袍", "[b]霜月华服" }, Array.ConvertAll(rows, r => r.fashionName.text)[..2]);
		Assert.Equal("[b]赤焰战袍 Lv.2", wnd.fashionName.text);
		Assert.True(wnd.hasGotObj.activeSelf);
		// The wear button is found by child name; it sends action 1204 with the dress id, and the
		// worn state appears only after the server's state 2 update.
		GameHarness.Click(wnd.transform.Find("ClickWear").gameObject);
		pt_action_int_d003 wear = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1204, (int)wear.action);
		Assert.Equal(80001UL, wear.data);
		GameHarness.Deliver(new pt_item_model_clothes_d146 { item_model_clothes = { new item_model_clothes { type = 80001, state = 2, lev = 2 } } });
		Assert.Equal(80001, GameCenter.fashionMng.CurWearCosInfo.ConfigID);
		Assert.True(wnd.takeoff.activeSelf);
		// The second dress is not owned, so selecting it shows the not-got marker.
		GameHarness.Click(rows[1].gameObject);
		Assert.Equal("[b]霜月华服", wnd.fashionName.text);
		Assert.True(wnd.noGotObj.activeSelf);
	}

	[Fact]
	public void FashionUpgradeWithoutItemsShowsMessage()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CHARACTERVIEW, SubGUIType.CLOTH);
		GameHarness.Deliver(new pt_item_model_clothes_d146 { item_model_clothes = { new item_model_clothes { type = 80001, state = 1, lev = 2 } } });
		FashionWnd wnd = GameCenter.uIMng.GetGui<CharacterViewWnd>().GetComponentInChildren<FashionWnd>();
		// With no upgrade items held, upgrade only adds the shortage message.
		GameHarness.Click(wnd.transform.Find("ClickUpgrade").gameObject);
		Assert.Equal("技能书不足", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}

	[Fact]
	public void InscriptionsOfMaxLevelSkillShowAndUpgrade()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(Skills(5, 1));
		GameHarness.Deliver(new pt_inscription_info_d187 { inscription_list = { new pt_inscription_info_d187__inscription_list { inscription_id = 80101, inscription_lev = 2 }, new pt_inscription_info_d187__inscription_list { inscription_id = 80102, inscription_lev = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.SKILLUPGRADE, SubGUIType.SKILLUPGRUADE);
		SkillUpgradesWnd wnd = GameCenter.uIMng.GetGui<SkillUpgradesWnd>();
		// The tab shows once the function opens, which needs the main task (task area); shown here as it would be.
		wnd.vaillantToggle.gameObject.SetActive(true);
		wnd.skillToggle.value = false;
		GameHarness.Click(wnd.vaillantToggle.gameObject);
		SkillInscription ins = wnd.skillInscription;
		Assert.True(ins.gameObject.activeSelf);
		// The level label matches the sum of inscription levels, 2 + 1 = 3; the later d187 lists
		// only 80102 at 2, and 4 = 2 + 2 shows 80101 kept its level.
		Assert.Equal("3", ins.level.text);
		Assert.Equal(new[] { "基础烈焰", "爆裂烈焰" }, new[] { ins.skillInscriptionUIArray[0].nameLab.text, ins.skillInscriptionUIArray[1].nameLab.text });
		Assert.Equal("2", ins.skillInscriptionUIArray[0].levelLab.text);
		// Upgrading the second inscription sends action 1065 with its id.
		GameHarness.Click(ins.skillInscriptionUIArray[1].upBtn.gameObject);
		pt_action_int_d003 up = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1065, (int)up.action);
		Assert.Equal(80102UL, up.data);
		GameHarness.Deliver(new pt_inscription_info_d187 { inscription_list = { new pt_inscription_info_d187__inscription_list { inscription_id = 80102, inscription_lev = 2 } } });
		Assert.Equal("4", ins.level.text);
	}

	[Fact]
	public void NewlyLearnedSkillShowsTipOnMainScreen()
	{
		GameHarness.EnterCity();
		// The second list raises skill 80002 from 0 to 1, which shows the tip with that skill's
		// name and icon.
		GameHarness.Deliver(Skills(2, 0));
		GameHarness.Deliver(Skills(2, 1));
		NewSkillTip tip = GameCenter.uIMng.GetGui<MainFightWnd>().skillTip;
		Assert.True(tip.gameObject.activeSelf);
		Assert.Equal("冰霜护盾", tip.curShowName.text);
		Assert.Equal("rune_3", tip.curShowIcon.spriteName);
	}

	[Fact]
	public void BuffsAndPropertyChangesShowInCharacterWindow()
	{
		GameHarness.EnterCity();
		CharacterWnd wnd = GameCenter.uIMng.GetGui<CharacterWnd>();
		// Of three buffs only 80001 and 80002 get icons, one marked as a buff and the other a
		// debuff.
		GameHarness.Deliver(new pt_scene_obj_buff_c00c { oid = 1001, buff_list = { new obj_buff { buff_id = 80001, count = 2, time = 30 }, new obj_buff { buff_id = 80002, count = 1 }, new obj_buff { buff_id = 80003, count = 1 } } });
		BuffTitle[] icons = wnd.buffGroup.parentGird.GetComponentsInChildren<BuffTitle>();
		Assert.Equal(new[] { "buff_attack", "buff_poison" }, System.Array.ConvertAll(icons, t => t.buffIcon.spriteName));
		Assert.True(icons[0].advBuff.activeSelf && icons[1].deBuff.activeSelf);
		GameHarness.Click(wnd.buffGroup.showBuffBtn.gameObject);
		BuffItem[] rows = wnd.buffGroup.buffParent.GetComponentsInChildren<BuffItem>();
		Assert.Equal(new[] { "战意激昂", "中毒" }, System.Array.ConvertAll(rows, r => r.buffName.text));
		// Stacks come from count and seconds from time: 2 layers and 30S for 80001.
		Assert.Equal("2层", rows[0].buffLevel.text);
		Assert.Equal("30S", rows[0].buffContinue.text);
		GameHarness.Click(rows[1].gameObject);
		Assert.Equal("每秒损失生命", wnd.buffGroup.desUI.showLabel.text);
		// A later buff list replaces the earlier one, leaving a single icon.
		GameHarness.Deliver(new pt_scene_obj_buff_c00c { oid = 1001, buff_list = { new obj_buff { buff_id = 80001 } } });
		Assert.Single(wnd.buffGroup.parentGird.GetComponentsInChildren<BuffTitle>());
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_PROP, type = (int)ActorPropertyTag.HPLIMIT, data = 800 }, new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.FightValue, data = 1234 } } });
		// Only the HP limit changes to 800, so the label pairs it with the unchanged current 500.
		Assert.Equal("500/800", wnd.HpLable.text);
		Assert.Equal("1234", wnd.CurPlayerFight.text);
	}

	[Fact]
	public void CosmeticPageListsOwnedDressesAndWearsOne()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.MENU, SubGUIType.COSMETIC);
		Assert.Equal(1203, (int)GameHarness.Sent<pt_action_d002>().action);
		// 80001 has state 2, so both the cosmetic and fashion managers wear it; 80002 is owned but
		// not worn, and the third row, absent from the packet, shows a lock.
		GameHarness.Deliver(new pt_item_model_clothes_d146 { item_model_clothes = { new item_model_clothes { type = 80001, state = 2, lev = 3 }, new item_model_clothes { type = 80002, state = 1, lev = 1 } } });
		CosmeticWnd wnd = GameCenter.uIMng.GetGui<PropertyWnd>().GetComponentInChildren<CosmeticWnd>();
		CosmeticItem[] rows = wnd.grid.GetComponentsInChildren<CosmeticItem>();
		Assert.Equal(new[] { "[b]赤焰战袍", "[b]霜月华服", "[b]烈焰战衣", "[b]寒霜战衣" }, Array.ConvertAll(rows, r => r.nameLab.text));
		Assert.Equal("[b]3", rows[0].levelLab.text);
		Assert.True(rows[0].activeObj.activeSelf && !rows[1].activeObj.activeSelf && rows[2].lockIcon.activeSelf);
		Assert.Equal(80001, GameCenter.cosmeticMng.CurWearCosInfo.ConfigID);
		Assert.Equal(80001, GameCenter.fashionMng.CurWearCosInfo.ConfigID);
		GameHarness.Click(rows[1].gameObject);
		Assert.Equal("[b]霜月华服 Lv.1", wnd.nameLab.text);
		// Wearing the selected second dress sends 1204 with 80002, and upgrading without items
		// adds the shortage message.
		GameHarness.Click(wnd.wearBtn);
		pt_action_int_d003 wear = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(new ulong[] { 1204, 80002 }, new[] { (ulong)wear.action, wear.data });
		GameHarness.Click(wnd.upBtn);
		Assert.Equal("技能书不足", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}
}
