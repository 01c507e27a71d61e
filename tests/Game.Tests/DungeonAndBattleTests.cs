/*
 * Each test enters the city through GameHarness, then drives the game as a player and a server
 * would. It opens windows through GameCenter.uIMng, clicks their controls, reads what the client
 * sent with Sent<T>, answers with server packets through Deliver, and checks the labels, lists and
 * message history that result. Names and texts such as "深渊魔龙" for boss 120001 come from the config
 * rows the harness loads, so the same ids give the same names across tests. GameHarness.AllSent()
 * is called before a click whenever the next check must see only what that click sent.
 */
using System.Collections.Generic;
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// Dungeons, chapters, abyss, bosses, expeditions, boxing club, battlefield, arena, Eio.
/// </summary>
public class DungeonAndBattleTests
{
	/// <summary>
	/// VIP level 3 is set through ChangeValue before the window opens. Clicking the second level
	/// row and then the parent of flyToBtn sends action 8024 with that level's scene id, 120002.
	/// The later b102 delivery must leave the row count at 2, not add rows. Box packet d198 with
	/// item id 4 then fills the box window with its config name and the position "60,18".
	/// </summary>
	[Fact]
	public void AbyssListsLevelsFliesToOneAndShowsItsChest()
	{
		GameHarness.EnterCity();
		GameCenter.mainPlayerMng.MainPlayerInfo.ChangeValue(new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.VipLevel, data = 3 });
		GameCenter.uIMng.SwitchToUI(GUIType.ABYSS);
		AbyssWnd wnd = GameCenter.uIMng.GetGui<AbyssWnd>();
		AbyssEvery[] rows = wnd.parentUI.GetComponentsInChildren<AbyssEvery>(true);
		Assert.Equal(new[] { "深渊一层", "深渊二层" }, rows.Select(r => r.nameLab.text));
		GameHarness.Click(rows[1].checkeBtn);
		GameHarness.Click(wnd.flyToBtn.transform.parent.gameObject);
		pt_action_int_d003 fly = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(8024u, fly.action);
		Assert.Equal(120002ul, fly.data);
		GameHarness.Deliver(new pt_usr_info_b102 { id = 1001, name = "测试者", prof = 3, level = 30, camp = 1, cur_hp = 500, limit_hp = 500 });
		Assert.Equal(2, wnd.parentUI.GetComponentsInChildren<AbyssEvery>(true).Length);
		GameHarness.Deliver(new pt_abyss_box_d198 { abyss_box_scene_item_id = 4, time = 90 });
		GameCenter.uIMng.SwitchToUI(GUIType.ABYSSBOX);
		AbyssBoxWnd box = GameCenter.uIMng.GetGui<AbyssBoxWnd>();
		Assert.Equal("深渊宝箱·高阶", box.Box_Name.text);
		Assert.Equal("60,18", box.Position.text);
	}

	/// <summary>
	/// Boss ids pick their names from config: 120001 for the win and 120002 for the fail. The win
	/// window lays out one ItemUI per entry in the packet's item list, two here.
	/// </summary>
	[Fact]
	public void BossWinAndFailShowTheBossAndRewards()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_wild_boss_win_d60a { boss_id = 120001, rank = 2, damage = 4567, items = { new item_list { item_id = 10001, item_num = 3 }, new item_list { item_id = 10003, item_num = 1 } } });
		BossRewardWnd win = GameCenter.uIMng.GetGui<BossRewardWnd>();
		Assert.Equal("[b]深渊魔龙", win.bossName.text);
		Assert.Equal("[b]2", win.rank.text);
		Assert.Equal(2, win.itemGrid.GetComponentsInChildren<ItemUI>(true).Length);
		GameHarness.Deliver(new pt_wild_boss_fail_d60b { boss_id = 120002 });
		Assert.Equal("[b]荒野巨人", GameCenter.uIMng.GetGui<BossFailWnd>().bossName.text);
	}

	/// <summary>
	/// Clicking the first chapter opens DungeonWnd with that chapter's dungeon groups. Choosing the
	/// second group shows its description, and the single-entry button sends action 1181 with that
	/// dungeon's id, 120102.
	/// </summary>
	[Fact]
	public void ChapterListOpensDungeonsAndEntersTheChosenOne()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ChapterDungen);
		ChapterDungenWnd chapters = GameCenter.uIMng.GetGui<ChapterDungenWnd>();
		Assert.Equal("第一章 幽暗地宫", chapters.chapter[0].nameLabel.text);
		Assert.Equal("第二章 深渊裂谷", chapters.chapter[1].nameLabel.text);
		GameHarness.Click(chapters.chapter[0].gameObject);
		DungeonWnd wnd = GameCenter.uIMng.GetGui<DungeonWnd>();
		DungeonSingle[] groups = wnd.grid.GetComponentsInChildren<DungeonSingle>(true);
		Assert.Equal(new[] { "[b]地宫入口", "[b]地宫深处" }, groups.Take(2).Select(g => g.dungeonName.text));
		GameHarness.Click(groups[1].dungeonObj);
		Assert.Equal("[b]击败地宫领主", wnd.dungenDes.text);
		GameHarness.AllSent();
		GameHarness.Click(wnd.singleBtn);
		pt_action_int_d003 enter = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1181u, enter.action);
		Assert.Equal(120102ul, enter.data);
	}

	/// <summary>
	/// chapterId 0 with 3 finished tasks shows the first chapter as "3/3", and the reward request
	/// carries 1 as its data. A later packet with chapterId 1 and 2 tasks moves the window to the
	/// next chapter, whose total is 5, giving "2/5".
	/// </summary>
	[Fact]
	public void StoryChapterShowsProgressAndAsksForItsReward()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CHAPTER);
		GameHarness.Deliver(new pt_chapter_info_d139 { chapterId = 0, chapter_task_num = 3 });
		ChapterWnd wnd = GameCenter.uIMng.GetGui<ChapterWnd>();
		Assert.Equal("[b]初入江湖", wnd.nameLab.text);
		Assert.Equal("[b]3/3", wnd.taskNumLab.text);
		Assert.Equal(2, wnd.uiFather.GetComponentsInChildren<ItemUI>(true).Length);
		GameHarness.Click(wnd.getRewardBtn.gameObject);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal((uint)ChapterAction.REWARDS, ask.action);
		Assert.Equal(1ul, ask.data);
		GameHarness.Deliver(new pt_chapter_info_d139 { chapterId = 1, chapter_task_num = 2 });
		Assert.Equal("[b]名动一方", wnd.nameLab.text);
		Assert.Equal("[b]2/5", wnd.taskNumLab.text);
	}

	/// <summary>
	/// Match packet sort 1 with id 120101 opens the ready window named after that dungeon. Ordering
	/// by EndsWith("队友") puts false first, so the player's own name comes first whatever order the
	/// grid built the rows in.
	/// </summary>
	[Fact]
	public void DungeonMatchReadyRebornAndSettlement()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_match_succ_d218 { sort = 1, id = 120101, memebers = { new match_succ_list { name = "测试者", lev = 30, prof = 3 }, new match_succ_list { name = "队友", lev = 28, prof = 6 } } });
		DungeonReadyWnd ready = GameCenter.uIMng.GetGui<DungeonReadyWnd>();
		Assert.Equal("[b]地宫入口", ready.dungeonName.text);
		Assert.Equal(new[] { "[b]测试者", "[b]队友" }, ready.grid.GetComponentsInChildren<DGMatchPlayerUI>(true).Select(p => p.playerName.text).OrderBy(n => n.EndsWith("队友")));
		GameHarness.AllSent();
		GameHarness.Click(ready.readyBtn);
		Assert.Equal(1185u, GameHarness.Sent<pt_action_d002>().action);

		// Opening the death window by itself sends 1471, with no click. Reborn count 1 shows a
		// cost of 300, the reborn button sends 1470, and an auto-reborn success packet closes the
		// window.
		GameCenter.uIMng.SwitchToUI(GUIType.DUNGEONDEADWND);
		Assert.Equal(1471u, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_reborn_times_d60e { times = 1 });
		DungeonRebornWnd reborn = GameCenter.uIMng.GetGui<DungeonRebornWnd>();
		Assert.Equal("[b]300", reborn.costNumLab.text);
		GameHarness.Click(reborn.rebornBtn.gameObject);
		Assert.Equal(1470u, GameHarness.Sent<pt_action_int_d003>().action);
		GameHarness.Deliver(new pt_reborn_succ_d60f { reborn_type = (uint)RealTimeRebornType.RTRT_AutoReborn });
		Assert.Null(GameCenter.uIMng.GetGui<DungeonRebornWnd>());

		// The settlement window only exists after 60 frames have passed following the win packet.
		// Its two items land in settlementMng.DungeonSettlementDic.
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 2001, x = 5, z = 5 });
		GameHarness.Deliver(new pt_copy_win_d20e { winorlose = 1, coin = 800, exp = 1200, damage = 5000, items = { new item_list { item_id = 10001, item_num = 2 }, new item_list { item_id = 10003, item_num = 1 } } });
		GameHarness.Frames(60);
		DungeonSettlementWnd settle = GameCenter.uIMng.GetGui<DungeonSettlementWnd>();
		Assert.Equal("[b]800", settle.coin.text);
		Assert.Equal("[b]1200", settle.exp.text);
		Assert.Equal(2, GameCenter.settlementMng.DungeonSettlementDic.Count);
	}

	/// <summary>
	/// The first dungeon's sweep needs VIP1, and the player here has none. The click only adds the
	/// refusal to the message history; no d003 request follows it.
	/// </summary>
	[Fact]
	public void DungeonSweepBelowItsVipLevelSaysSo()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ChapterDungen);
		GameHarness.Click(GameCenter.uIMng.GetGui<ChapterDungenWnd>().chapter[0].gameObject);
		DungeonWnd wnd = GameCenter.uIMng.GetGui<DungeonWnd>();
		GameHarness.Click(wnd.grid.GetComponentsInChildren<DungeonSingle>(true)[0].dungeonObj);
		GameHarness.AllSent();
		GameHarness.Click(wnd.sweepBtn);
		Assert.Equal("VIP1才可购买", GameCenter.messageMng.history.Last());
		Assert.Empty(GameHarness.AllSent().OfType<pt_action_int_d003>());
	}

	/// <summary>
	/// Opening the arena sends 33, and the info packet fills the rank, the opponent rows and two
	/// reward items. Refresh sends 34 at rank 20. Challenging the second row sends 37 with that
	/// opponent's uid, 8. Once rank 10 arrives, refresh is refused with a message.
	/// </summary>
	[Fact]
	public void ArenaShowsRankOpponentsAndChallenges()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ARENE);
		Assert.Equal(33u, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_arena_info_d22a { rank = 20, fighting = 5000, challnum = 3, others = { new challenge_list { uid = 7, name = "甲", lev = 31, rank = 18, prof = 3 }, new challenge_list { uid = 8, name = "乙", lev = 29, rank = 19, prof = 6 } } });
		ArenaWnd wnd = GameCenter.uIMng.GetGui<ArenaWnd>();
		Assert.Equal("[b]20", wnd.rankLab.text);
		Assert.Equal(new[] { "甲", "乙" }, wnd.items.Where(i => i.gameObject.activeSelf).Select(i => i.nameLab.text));
		Assert.Equal(2, wnd.rewardFather.GetComponentsInChildren<ItemUI>(true).Length);
		GameHarness.Click(wnd.adversoryBtn);
		Assert.Equal(34u, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Click(wnd.items[1].challengeBtn);
		pt_action_int_d003 challenge = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(37u, challenge.action);
		Assert.Equal(8ul, challenge.data);
		GameHarness.Deliver(new pt_arena_info_d22a { rank = 10, fighting = 5000, challnum = 4 });
		GameHarness.Click(wnd.adversoryBtn);
		Assert.Equal("排名前十五无需刷新对手", GameCenter.messageMng.history.Last());
	}

	/// <summary>
	/// 3 * 3600 + 1200 = 12000 seconds is shown as 3 hours and 20 minutes, with both the minute
	/// label and the third label visible. The diamond offer shows 18000, twice the 9000 base. The
	/// coin path only reports a shortage. The diamond path sends 1371 with DION, and packet d159
	/// closes the window.
	/// </summary>
	[Fact]
	public void OfflineExpOpensEioAndTakesItWithDiamonds()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_off_line_exp_d158 { off_line_time = 3 * 3600 + 1200, off_line_exp = 9000 });
		EioWnd wnd = GameCenter.uIMng.GetGui<EioWnd>();
		Assert.Equal("9000", wnd.expLabelOne.text);
		Assert.Equal("3", wnd.timeLabelOne.text);
		Assert.Equal("20", wnd.timeLabelTwo.text);
		Assert.True(wnd.timeLabelTwo.gameObject.activeSelf && wnd.timeLabelThree.gameObject.activeSelf);
		Assert.Equal("300", wnd.needDions.text);
		Assert.Equal("18000", wnd.extraExpByDiamond.text);
		GameHarness.Click(wnd.getByCoinBtn);
		Assert.Equal("金币不足", GameCenter.messageMng.history.Last());
		GameHarness.Click(wnd.getByDionBtn);
		pt_action_int_d003 take = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1371u, take.action);
		Assert.Equal((ulong)OffLineEioType.DION, take.data);
		GameHarness.Deliver(new pt_off_line_exp_d159());
		Assert.Null(GameCenter.uIMng.GetGui<EioWnd>());
	}

	/// <summary>
	/// Both the adventure names and the lock text of the second entry come from the adventure
	/// table, with no server packet needed.
	/// </summary>
	[Fact]
	public void AdventuresComeFromTheirTable()
	{
		GameHarness.EnterCity();
		Assert.Equal(new[] { "野外寻宝", "深渊探险" }, GameCenter.adventureMng.infoList.Select(a => a.Name));
		Assert.Equal("40级开放", GameCenter.adventureMng.infoList[1].LockDes);
	}

	/// <summary>
	/// Opening the window sends GET_HERO_LIST. Wave 1 shows "1/2" with the wave's boss name.
	/// Confirming the first fetter, whose name belongs to id 120002, then pressing into and
	/// confirming the challenge sends a join packet listing only 120002.
	/// </summary>
	[Fact]
	public void HeroChallengeShowsBossAndJoinsWithChosenFetters()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.HEROKILLER);
		Assert.Equal((uint)ServerMsgFlag.GET_HERO_LIST, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_hero_challenge_info_d415 { hero_challenge_wave = 1, hero_challenge_difficulty = 1 });
		NHeroChanllengeWnd wnd = GameCenter.uIMng.GetGui<NHeroChanllengeWnd>();
		Assert.Equal("深渊魔龙", wnd.bossName.text);
		Assert.Equal("1/2", wnd.curCheckpoint.text);
		Assert.Equal(new[] { "荒野巨人", "深渊魔龙" }, wnd.fetterPrefab.Take(2).Select(f => f.name.text));
		GameHarness.Click(wnd.fetterPrefab[0].sureBtn);
		GameHarness.Click(wnd.intoBtn);
		GameHarness.Click(wnd.sureChallengeBtn);
		Assert.Equal(new uint[] { 120002 }, GameHarness.Sent<pt_join_hero_challenge_d416>().hero_challenge_id_list);
	}

	/// <summary>
	/// The first two ItemUIs take their EIDs from the drop types in packet order. Continue sends
	/// HERO_CONTINUE_REQ_KILL and closes the window in the same click.
	/// </summary>
	[Fact]
	public void HeroKillerStageClearedShowsDropsAndAsksToContinue()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_req_continue_hc_e118 { drops = { new pt_req_continue_hc_e118__drops { type = 10001, num = 2 }, new pt_req_continue_hc_e118__drops { type = 10003, num = 1 } } });
		HeroKillerContinueWnd wnd = GameCenter.uIMng.GetGui<HeroKillerContinueWnd>();
		Assert.Equal(new[] { 10001, 10003 }, wnd.rewardItems.GetComponentsInChildren<ItemUI>().Take(2).Select(i => i.EQInfo.EID));
		GameHarness.AllSent();
		GameHarness.Click(wnd.continueBtn);
		Assert.Equal((uint)ServerMsgFlag.HERO_CONTINUE_REQ_KILL, GameHarness.Sent<pt_action_d002>().action);
		Assert.Null(GameCenter.uIMng.GetGui<HeroKillerContinueWnd>());
	}

	/// <summary>
	/// The second toggle asks for list 2 with action 65. The running-task packet builds one
	/// HeroSingleTask per entry and sets the count label to 2. Collecting the first task, whose
	/// time is 0, sends its task id 51 rather than its config id.
	/// </summary>
	[Fact]
	public void HeroExpeditionListsRunningTasksAndCollectsOne()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.HEROEXPEDITION);
		HeroExpeditionMainWnd wnd = GameCenter.uIMng.GetGui<HeroExpeditionMainWnd>();
		GameHarness.AllSent();
		GameHarness.Click(wnd.toggles[1].gameObject);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(65u, ask.action);
		Assert.Equal(2ul, ask.data);
		GameHarness.Deliver(new pt_doing_exped_task_d24e { datas = { new expedition_list { id = 51, config_id = 1201, time = 0 }, new expedition_list { id = 52, config_id = 1202, time = 3600 } } });
		HeroDoingTaskWnd doing = wnd.GetComponentInChildren<HeroDoingTaskWnd>();
		HeroSingleTask[] tasks = doing.taskfather.GetComponentsInChildren<HeroSingleTask>(true);
		Assert.Equal(new[] { "[b]驱逐山贼(2)", "[b]护送商队(3)" }, tasks.Select(t => t.nameLab.text));
		Assert.Equal("[b]2", wnd.doingTaskLab.text);
		GameHarness.Click(tasks[0].getBtn.gameObject);
		pt_action_int_d003 collect = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(51ul, collect.data);
	}

	/// <summary>
	/// Opening sends 70. Rank 12 and max tower 6 fill the labels, and the level strip reads 2 to 6.
	/// Picking the floor-5 first reward sends 71 with 5, and packet d255 for tower 5 shows its
	/// picked button. Challenge sends 73 until current equals max at 10; then it only posts a
	/// message.
	/// </summary>
	[Fact]
	public void BoxingClubShowsTowerFirstRewardsAndChallenges()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.BOXINGCLUB);
		Assert.Equal(70u, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_climb_tower_data_d252 { curr_tower = 3, max_tower = 6, rank = 12, times = 1, rewards = { new climb_tower_first_reward { tower_id = 5, stat = 1 } } });
		BoxingClubWnd wnd = GameCenter.uIMng.GetGui<BoxingClubWnd>();
		Assert.Equal("12", wnd.myRankLabel.text);
		Assert.Equal("6", wnd.myScoreLabel.text);
		Assert.Equal(new[] { "2", "3", "4", "5", "6" }, wnd.levelObjs.Select(l => l.GetComponent<BoxingClubLevel>().levelNumLabel.text));
		wnd.BoxClubFirstWnd.gameObject.SetActive(true); // the prefab's firstPassBtn tween shows the panel
		BoxingClubFRwardSingle[] firsts = wnd.BoxClubFirstWnd.grid.GetComponentsInChildren<BoxingClubFRwardSingle>(true);
		Assert.Equal(new[] { "第5层", "第10层" }, firsts.Select(f => f.labelNumLabel.text));
		GameHarness.Click(firsts[0].canPickBtn);
		pt_action_int_d003 pick = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(71u, pick.action);
		Assert.Equal(5ul, pick.data);
		GameHarness.Deliver(new pt_climb_tower_first_reward_d255 { tower_id = 5 });
		Assert.True(firsts[0].pickedBtn.activeSelf);
		GameHarness.Click(wnd.challengeBtn);
		Assert.Equal(73u, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_climb_tower_data_d252 { curr_tower = 10, max_tower = 10 });
		GameHarness.Click(wnd.challengeBtn);
		Assert.Equal("已达到最高层", GameCenter.messageMng.history.Last());
	}

	/// <summary>
	/// Opening sends 8035. With the first war selected, single match sends 8026 with war id 1.
	/// After switching to the second war, single match only posts the used-up message, so the two
	/// entries' counts or states decide whether a match request goes out.
	/// </summary>
	[Fact]
	public void BattlefieldListsWarsAndMatchesTheChosenOne()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.BATTLEFIELD);
		Assert.Equal(8035u, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_ret_war_times_e11f { wars = { new war_info_list { war_id = 1, num = 1, stat = 1 }, new war_info_list { war_id = 2, num = 2, stat = 1 } } });
		BattleFieldWnd wnd = GameCenter.uIMng.GetGui<BattleFieldWnd>();
		BattleItemUI[] wars = wnd.grid.GetComponentsInChildren<BattleItemUI>(true);
		Assert.Equal(new[] { "冰龙堡垒", "烈焰峡谷" }, wars.Select(w => w.battleName.text));
		Assert.Equal(2, wnd.itemGrid.GetComponentsInChildren<ItemUI>(true).Length);
		GameHarness.Click(wnd.singleMatchBtn.gameObject);
		pt_action_int_d003 match = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(8026u, match.action);
		Assert.Equal(1ul, match.data);
		GameHarness.Click(wars[1].battleObj);
		GameHarness.Click(wnd.singleMatchBtn.gameObject);
		Assert.Equal("今日战场次数已用完", GameCenter.messageMng.history.Last());
	}

	/// <summary>
	/// RunUntil with a condition that is never true just lets 3.5 seconds run, long enough for the
	/// settlement window to appear. cpl goes to dataOne and usrkill to dataThree. The damage ranks
	/// arrive rank 2 first, but the window lists them by rank, so "甲" with 1500 heads the list.
	/// </summary>
	[Fact]
	public void BattleReadyTeamReadySettlementAndDamageStatistics()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_match_succ_d218 { sort = 2, id = 1 });
		GameHarness.Click(GameCenter.uIMng.GetGui<BattleReadyWnd>().sureBtn);
		pt_action_int_d003 sure = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(8037u, sure.action);
		Assert.Equal(1ul, sure.data);
		GameHarness.Deliver(new pt_team_war_seq_d243 { war_id = 1 });
		Assert.NotNull(GameCenter.uIMng.GetGui<BattleTeamReadyWnd>());
		GameHarness.Deliver(new pt_war_ready_finish_d245());
		Assert.Null(GameCenter.uIMng.GetGui<BattleTeamReadyWnd>());
		GameHarness.Deliver(new pt_war_over_e121 { id = 1, result = (int)BattleResult.Win, cpl = 3, prev = 2, usrkill = 5, items = { new pt_war_over_e121__items { item_id = 10001, item_num = 2 }, new pt_war_over_e121__items { item_id = 10003, item_num = 1 } } });
		GameHarness.RunUntil(() => false, 3.5f);
		BattleSettlementWnd settle = GameCenter.uIMng.GetGui<BattleSettlementWnd>();
		Assert.True(settle.battleWin.activeSelf);
		Assert.Equal("[b]3", settle.dataOne.text);
		Assert.Equal("[b]5", settle.dataThree.text);
		Assert.Equal(2, GameCenter.battleFieldMng.battleSettlementList.Count);
		GameHarness.Deliver(new pt_war_damage_rank_d241 { my_damage = 777, damages = { new war_damage { rank = 2, name = "乙", damage = 900 }, new war_damage { rank = 1, name = "甲", damage = 1500 } } });
		DamageStatisticsWnd damage = GameCenter.uIMng.GetGui<DamageStatisticsWnd>();
		Assert.Equal("[b]777", damage.selfDamage.text);
		Assert.Equal(new[] { "[b]甲", "[b]乙" }, damage.playerName.Take(2).Select(l => l.text));
		Assert.Equal("[b]1500", damage.playerDamage[0].text);
	}

	/// <summary>
	/// Opening sends 1430. The first boss is shown before any click, and its rewards fill two
	/// ItemUIs. Clicking the second row switches the name and place. Clicking screenObj sends 1432
	/// with the shown boss's id, 120002.
	/// </summary>
	[Fact]
	public void WildBossListShowsChosenBossAndFollowsIt()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.WILDBOSS);
		Assert.Equal(1430u, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_wild_boss_info_d608 { bosses = { new boss_ex_info { boss_id = 120001, stat = 1 }, new boss_ex_info { boss_id = 120002, stat = 1 } } });
		WildBossWnd wnd = GameCenter.uIMng.GetGui<WildBossWnd>();
		WildBossUI[] bosses = wnd.grid.GetComponentsInChildren<WildBossUI>(true);
		Assert.Equal(2, bosses.Length);
		Assert.Equal("[b]深渊魔龙", wnd.bossName.text);
		Assert.Equal(2, wnd.itemGrid.GetComponentsInChildren<ItemUI>(true).Length);
		GameHarness.Click(bosses[1].bossObj);
		Assert.Equal("[b]荒野巨人", wnd.bossName.text);
		Assert.Equal("[b]边境战场", wnd.place.text);
		GameHarness.Click(wnd.screenObj);
		pt_action_int_d003 follow = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1432u, follow.action);
		Assert.Equal(120002ul, follow.data);
	}

	/// <summary>
	/// The count "0/1" means none of the one required item is held. Calling therefore only posts
	/// the shortage message, and the AllSent check confirms no d003 went out.
	/// </summary>
	[Fact]
	public void PrivateBossListsBossesAndNeedsItsItem()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.PRIVATEBOSS);
		PrivateBossItem[] bosses = GameCenter.uIMng.GetGui<PrivateBossWnd>().uiFather.GetComponentsInChildren<PrivateBossItem>(true);
		Assert.Equal(new[] { "[b]魔龙幻影", "[b]巨人幻影" }, bosses.Select(b => b.nameLab.text));
		Assert.Equal("[b]0/1", bosses[0].numLab.text);
		GameHarness.AllSent();
		GameHarness.Click(bosses[0].callBtn.gameObject);
		Assert.Equal("强化石不足", GameCenter.messageMng.history.Last());
		Assert.Empty(GameHarness.AllSent().OfType<pt_action_int_d003>());
	}

	/// <summary>
	/// Tracing NPC 120001 makes the player walk until the window opens. The times label shows 5
	/// minus move_sand_time over 5: a value of 5 gives "0/5" and a refusal, while 2 gives "3/5".
	/// With tries left, the sure button sends task 120001 and closes the window.
	/// </summary>
	[Fact]
	public void MoveSandNpcOpensItsWindowAndTakesTheTaskWhileTimesLast()
	{
		GameHarness.EnterCity();
		GameCenter.curMainPlayer.GoTraceNPC(120001);
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<MoveSandWnd>() != null));
		MoveSandWnd wnd = GameCenter.uIMng.GetGui<MoveSandWnd>();
		GameHarness.Deliver(new pt_move_sand_buff_d161 { move_sand_list = { new pt_move_sand_buff_d161__move_sand_list { move_sand_id = 120001, move_sand_time = 5 } } });
		Assert.Equal("[b][33ff1f]0[-][ff331f]/5", wnd.times.text);
		Assert.Equal(new[] { "10", "2" }, wnd.oneDes.Take(2).Select(l => l.text));
		Assert.Equal(new[] { "40", "8" }, wnd.fourDes.Take(2).Select(l => l.text));
		GameHarness.Click(wnd.sureBtn.gameObject);
		Assert.Equal("今日次数已用完", GameCenter.messageMng.history.Last());
		GameHarness.Deliver(new pt_move_sand_buff_d161 { move_sand_list = { new pt_move_sand_buff_d161__move_sand_list { move_sand_id = 120001, move_sand_time = 2 } } });
		Assert.Equal("[b][33ff1f]3[-][ff331f]/5", wnd.times.text);
		GameHarness.Click(wnd.sureBtn.gameObject);
		Assert.Equal(120001u, GameHarness.Sent<pt_accept_task_d015>().taskid);
		Assert.Null(GameCenter.uIMng.GetGui<MoveSandWnd>());
	}

	/// <summary>
	/// A 3-second dig is started. After 45 frames the timer reads 1.5, and 50 more frames pass its
	/// end: the client sends TreatureReward and closes the dig window. Two reward items fill
	/// ShowBoxRewardUI, and its button closes that window and re-shows digObj for the next dig.
	/// </summary>
	[Fact]
	public void TreasureDigCountsDownThenShowsTheRewardAndDigsOn()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_archaeology_d130 { archaeology_id = 1, archaeology_time = 3 });
		GameCenter.uIMng.SwitchToUI(GUIType.SEARCHTREASURE);
		DuringDigTreatureWnd wnd = GameCenter.uIMng.GetGui<DuringDigTreatureWnd>();
		GameHarness.Click(wnd.digObj);
		Assert.False(wnd.digObj.activeSelf);
		GameHarness.Frames(45);
		Assert.Equal("1.5", wnd.timer.text);
		GameHarness.Frames(50);
		Assert.Equal((uint)PlayerActions.TreatureReward, GameHarness.Sent<pt_action_d002>().action);
		Assert.Null(GameCenter.uIMng.GetGui<DuringDigTreatureWnd>());
		GameHarness.Deliver(new pt_archaeology_reward_d131 { draw_item_list = { new pt_archaeology_reward_d131__draw_item_list { draw_item_type = 10001, draw_item_num = 2 }, new pt_archaeology_reward_d131__draw_item_list { draw_item_type = 10003, draw_item_num = 1 } } });
		ShowBoxRewardUI reward = GameCenter.uIMng.GetGui<ShowBoxRewardUI>();
		Assert.Equal(2, reward.container.GetComponentsInChildren<ItemUI>(true).Length);
		GameHarness.Click(reward.btn.gameObject);
		Assert.Null(GameCenter.uIMng.GetGui<ShowBoxRewardUI>());
		Assert.True(GameCenter.uIMng.GetGui<DuringDigTreatureWnd>().digObj.activeSelf);
	}

	/// <summary>
	/// Loading scene 120003 opens the fight-info window. Report id 1 uses the resource panel and id
	/// 2 the flag panel, each with camp3's score under "sun" and camp2's under "dawn". Quitting
	/// first asks for confirmation; OK sends COPY_QUIT, and loading scene 1001 removes the window.
	/// </summary>
	[Fact]
	public void BattlefieldSceneShowsFightInfoAndAsksBeforeQuitting()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 120003, x = 5, z = 5 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<BattleFightInfoWnd>() != null));
		BattleFightInfoWnd wnd = GameCenter.uIMng.GetGui<BattleFightInfoWnd>();
		GameHarness.Deliver(new pt_ret_war_report_e120 { id = 1, camp2score = 300, camp3score = 450 });
		Assert.True(wnd.resourceObj.activeSelf);
		Assert.Equal("[b]450", wnd.sunLab.text);
		Assert.Equal("[b]300", wnd.dawnLab.text);
		GameHarness.Deliver(new pt_ret_war_report_e120 { id = 2, camp2score = 300, camp3score = 450 });
		Assert.True(wnd.flagObj.activeSelf);
		Assert.Equal(("[b]450", "[b]300"), (wnd.sunObj.text, wnd.dawnObj.text));
		GameHarness.Deliver(new pt_flag_count_d305 { flag_count1 = (int)AlxResource.Two });
		Assert.True(wnd.redResourceOne.activeSelf && !wnd.redResourceTwo.activeSelf);
		GameHarness.AllSent();
		GameHarness.Click(wnd.quitBtn.gameObject);
		Assert.Equal("确定退出战场吗？", GameCenter.messageMng.history.Last());
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		Assert.Equal((uint)MSG_DUNGEON.COPY_QUIT, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 1001, x = 10, z = 10 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<BattleFightInfoWnd>() == null));
	}

	/// <summary>
	/// In scene 120004 the settlement shows the trial coin labels, this run's 800 and the total of
	/// 2400, while the exp trial label stays hidden.
	/// </summary>
	[Fact]
	public void GoldTrialSettlementShowsThisRunAndTheTotal()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 120004, x = 5, z = 5 });
		GameHarness.Deliver(new pt_copy_win_d20e { winorlose = 1, coin = 800, totalcoin = 2400, exp = 100, totalexp = 300 });
		GameHarness.Frames(60);
		DungeonSettlementWnd settle = GameCenter.uIMng.GetGui<DungeonSettlementWnd>();
		Assert.True(settle.coinTrial.gameObject.activeSelf && !settle.expTrial.gameObject.activeSelf);
		Assert.Equal("[b]800", settle.coinTrial.text);
		Assert.Equal("[b]2400", settle.coinTotalTrial.text);
	}

	/// <summary>
	/// Opening the exp trial sends 8010. Trial 1 with 2 tries shows "2/2", and copy 121001's d2 of
	/// 500 fills the first row's gold label. Enter sends 8011 with copy 121001 and 1 as data_Two,
	/// while sweep sends 2. The sweep-result packet opens TrialSweepWnd and lowers the count to
	/// "1/2".
	/// </summary>
	[Fact]
	public void TrialListsItsLevelsEntersSweepsAndShowsTheSweepReward()
	{
		GameHarness.EnterCity();
		NewTrialMainWnd.OpenTrialsWndByType(TrialsOpenType.Exp);
		Assert.Equal(8010L, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_ret_trials_info_e115 { trials = { new trial_nums { trialid = 1, num = 2 } }, copys = { new int32x4 { d1 = 121001, d2 = 500, d3 = 800 } } });
		TrialsDifficultWnd wnd = GameCenter.uIMng.GetGui<DungeonWnd>().GetComponentInChildren<TrialsDifficultWnd>();
		Assert.Equal("经验试炼", wnd.nameLab.text);
		Assert.Equal("2/2", wnd.timesLab.text);
		TrialsDiffItem[] rows = wnd.GetComponentsInChildren<TrialsDiffItem>();
		Assert.Equal(new[] { "经验试炼·初级", "经验试炼·高级" }, rows.Select(r => r.nameLab.text));
		Assert.Equal("500", rows[0].goldLab.text);
		Assert.False(rows[1].sweepBtn.activeSelf);
		GameHarness.Click(rows[0].enterBtn);
		pt_action_two_int_d012 enter = GameHarness.Sent<pt_action_two_int_d012>();
		Assert.Equal(new ulong[] { 8011, 121001, 1 }, new[] { (ulong)enter.action, enter.data_One, enter.data_Two });
		GameHarness.Click(rows[0].sweepBtn);
		Assert.Equal(2ul, GameHarness.Sent<pt_action_two_int_d012>().data_Two);
		GameHarness.Deliver(new pt_ret_fast_trials_e119 { copy = 1, coin = 500, exp = 800, times = 1, items = { new item_list { item_id = 10001, item_num = 2 }, new item_list { item_id = 10003, item_num = 1 } } });
		TrialSweepWnd sweep = GameCenter.uIMng.GetGui<TrialSweepWnd>();
		Assert.Equal(new[] { "经验试炼", "500", "800" }, new[] { sweep.nameLab.text, sweep.coinLab.text, sweep.expLab.text });
		Assert.Equal(2, sweep.items.GetComponentsInChildren<ItemUI>().Count(i => i.EQInfo != null));
		Assert.Equal("1/2", wnd.timesLab.text);
	}

	/// <summary>
	/// With num 0 for the gold trial, the enter button only posts the used-up message and sends no
	/// d012 request.
	/// </summary>
	[Fact]
	public void TrialWithNoTimesLeftSaysSoAndSendsNothing()
	{
		GameHarness.EnterCity();
		NewTrialMainWnd.OpenTrialsWndByType(TrialsOpenType.Gold);
		GameHarness.Deliver(new pt_ret_trials_info_e115 { trials = { new trial_nums { trialid = 2, num = 0 } } });
		GameHarness.AllSent();
		GameHarness.Click(GameCenter.uIMng.GetGui<DungeonWnd>().GetComponentInChildren<TrialsDiffItem>().enterBtn);
		Assert.Equal("今日次数已用完", GameCenter.messageMng.history.Last());
		Assert.Empty(GameHarness.AllSent().OfType<pt_action_two_int_d012>());
	}

	/// <summary>
	/// Skill 80001 at level 3 with rune 80012 shows "rune_2" and a 5-second cooldown. Skill 80002
	/// at level 0 is hidden until a level-1 packet gives it "rune_3". Item 123001 at pos 10009
	/// turns both icons into "Item_Badge". Using military skill 123001 then shows the military
	/// slot.
	/// </summary>
	[Fact]
	public void SkillBarShowsLearnedSkillsTheWornBadgeAndTheMilitarySkillInUse()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_usr_skill_list_d01d { skill_list = { new other_usr_skill { skill_id = 80001, skill_lev = 3, rune_id = 80012, rune_list = { 80011, 80012 } }, new other_usr_skill { skill_id = 80002, skill_lev = 0 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.SKILLRELEASE, GUIType.NONE);
		SkillReleaseWnd wnd = GameCenter.uIMng.GetGui<SkillReleaseWnd>();
		Assert.Equal(("rune_2", 5f), (wnd.skillItems[0].SkillIcon.spriteName, wnd.skillItems[0].CoolingTime));
		Assert.False(wnd.skillItems[1].gameObject.activeSelf || wnd.militaryItem.gameObject.activeSelf);
		GameHarness.Deliver(new pt_usr_skill_list_d01d { skill_list = { new other_usr_skill { skill_id = 80002, skill_lev = 1, rune_id = 80021 } } });
		Assert.Equal("rune_3", wnd.skillItems[1].SkillIcon.spriteName);
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = { new item_des { id = 901, type = 123001, num = 1, pos = 10009 } } });
		Assert.Equal(new[] { "Item_Badge", "Item_Badge" }, new[] { wnd.skillItems[0].SkillIcon.spriteName, wnd.skillItems[1].SkillIcon.spriteName });
		GameHarness.Deliver(new pt_military_skill_d410 { military_skill_list = { new military_skill_info { military_skill_id = 123001, military_skill_lev = 1 } }, use_skill_id = 123001 });
		Assert.True(wnd.militaryItem.gameObject.activeSelf);
		Assert.Equal("skill_military_1", wnd.militaryItem.SkillIcon.spriteName);
	}

	/// <summary>
	/// The record panel starts hidden; the record button shows it and the panel's own close button
	/// hides it again.
	/// </summary>
	[Fact]
	public void BattlefieldRecordButtonOpensTheRecordPanelAndItsCloseButtonShutsIt()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.BATTLEFIELD);
		BattleFieldWnd wnd = GameCenter.uIMng.GetGui<BattleFieldWnd>();
		Assert.False(wnd.recordWnd.gameObject.activeSelf);
		GameHarness.Click(wnd.recordBtn.gameObject);
		Assert.True(wnd.recordWnd.gameObject.activeSelf);
		GameHarness.Click(wnd.recordWnd.closeBtn.gameObject);
		Assert.False(wnd.recordWnd.gameObject.activeSelf);
	}
}
