using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// Dungeons, activities and ranks: the config rows these jobs read.
/// </summary>
public class ActivityConfigRowTests
{
	[Fact]
	public void ChapterWindowListsTheClearCountRewards()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ChapterDungen);
		// copy_time 7 is the count shown against the reward row's goal, so the second reward reads
		// 7/10.
		GameHarness.Deliver(new pt_copy_time_rewards_d411 { copy_time = 7, copy_time_rewards_list = { 1 } });
		DungenRewardItem[] rewards = GameCenter.uIMng.GetGui<ChapterDungenWnd>().GetComponentsInChildren<DungenRewardItem>();
		Assert.Equal(new[] { 10001, 10002, 10003 }, rewards.Select(r => r.itemUI.EQInfo.EID));
		Assert.Equal("通关副本 7/10次", rewards[1].num.text);
	}

	[Fact]
	public void ClearingTheLastDungeonOfAChapterSelectsIt()
	{
		GameHarness.EnterCity();
		// With 120106 passed, clicking the first chapter must select group 1205. The fifth dungeon
		// in its grid, counting inactive ones, takes its name from the row.
		GameHarness.Deliver(new pt_copy_times_d206 { passed = { 120106 } });
		GameCenter.uIMng.SwitchToUI(GUIType.ChapterDungen);
		GameHarness.Click(GameCenter.uIMng.GetGui<ChapterDungenWnd>().chapter[0].gameObject);
		Assert.Equal(1205, GameCenter.dungeonMng.CurDungeonGroupID);
		Assert.Equal("[b]地宫王座", GameCenter.uIMng.GetGui<DungeonWnd>().grid.GetComponentsInChildren<DungeonSingle>(true)[4].dungeonName.text);
	}

	[Fact]
	public void AbyssChestPromptShowsInTheAbyssScenes()
	{
		GameHarness.EnterCity();
		// The scene load comes first so the chest notice arrives while the player is inside an
		// abyss scene.
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 120001, x = 10, z = 10 });
		GameHarness.Deliver(new pt_abyss_box_d198 { abyss_box_scene_item_id = 3, time = 60 });
		// The prompt can appear frames after the packet, so the check polls rather than asserting
		// once.
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<MainFightWnd>() != null && GameCenter.uIMng.GetGui<MainFightWnd>().AbyssBoxPrompt.activeSelf));
	}

	[Fact]
	public void DigSpotShowsItsSceneAndCoordinates()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_archaeology_d130 { archaeology_id = 2, archaeology_time = 1 });
		SearchTreasureInfo info = GameCenter.searchTreasureMng.curAdventureInfo;
		Assert.Equal("落日平原(60,18)", info.MapPointDes);
		Assert.Equal("盗宝贼\r\n盗宝头目\r\n", info.EnemyName);
		Assert.Contains(GameCenter.uIMng.GetGui<TaskTeamWnd>().GetComponentsInChildren<AdventureSingleUI>(), a => a.desLab.text == "落日平原(60,18)");
	}

	[Fact]
	public void MeleeBattleReportOpensTheKillStreakWindow()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_ret_war_report_e120 { id = 3, curcontinuekill = 3, continuekill = 3 });
		Assert.Equal(BattleReport.Melee, GameCenter.battleFieldMng.BattleReport);
		Assert.NotNull(GameCenter.uIMng.GetGui<ContinueKillWnd>());
	}

	[Fact]
	public void ChestDrawLimitsComeFromTheTimeLimitRows()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.RANDCHEST);
		// 4 single draws used against a limit of 30 leave 26. All 10 ten-draws used leave 0 and
		// also hide the ten-draw button.
		GameHarness.Deliver(new pt_draw_times_d128 { draw_astrict = (uint)SwitchLimit.Limit, draw_times = { new pt_draw_times_d128__draw_times { draw_type = 0, draw_one_time = 4 }, new pt_draw_times_d128__draw_times { draw_type = 1, draw_one_time = 10 }, new pt_draw_times_d128__draw_times { draw_type = 2 } } });
		RandomChestWnd wnd = GameCenter.uIMng.GetGui<RandomChestWnd>();
		Assert.Equal("26/30", wnd.diamondOneChest.oneTimesNumLab.text);
		Assert.Equal("0/10", wnd.diamondTenChest.oneTimesNumLab.text);
		Assert.False(wnd.diamondTenChest.getBtn.gameObject.activeSelf);
	}

	[Fact]
	public void VipTierGiftListsItsDrops()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.VIP);
		// The packet is empty, so the listed drops come from the tier's row.
		GameHarness.Deliver(new pt_vip_rewards_info_d601());
		VipWnd vip = GameCenter.uIMng.GetGui<VipRechargeMainWnd>().vipWnd;
		GameHarness.Click(vip.grid.GetComponentsInChildren<SingleVip>()[1].vipObj);
		Assert.Equal(new[] { 70004, 10002, 10003 }, vip.itemGrid.GetComponentsInChildren<ItemUI>().Select(i => i.EQInfo.EID));
	}

	[Fact]
	public void TenCountTaskListsTheLevelsReward()
	{
		// Level 5 picks the ten-count row; empty slots have no item and are skipped before the ids
		// are compared.
		GameHarness.EnterCity(5);
		GameCenter.uIMng.SwitchToUI(GUIType.POSTREWARD);
		TenCountTask ten = GameCenter.uIMng.GetGui<PostRewardWnd>().tenCountTask;
		Assert.Equal(new[] { 70003, 10001 }, ten.container.GetComponentsInChildren<ItemUI>().Where(i => i.EQInfo != null).Select(i => i.EQInfo.EID));
	}

	[Fact]
	public void RankingHeadersFollowTheBoard()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.RANKING);
		RankingWnd wnd = GameCenter.uIMng.GetGui<RankingWnd>();
		// Before any list arrives, the headers are those of the level board.
		Assert.Equal(new[] { "排名", "名字", "等级" }, new[] { wnd.rankLab.text, wnd.nameLab.text, wnd.fighting.text });
		GameHarness.Deliver(new pt_ranklist_d1a0 { type = (uint)RankingDataType.Lev, my_rank = 4 });
		GameHarness.Click(wnd.wealth.gameObject);
		Assert.Equal("金币", wnd.fighting.text);
		// my_rank 0 means no rank: the number is hidden and the no-rank label is shown.
		GameHarness.Deliver(new pt_ranklist_d1a0 { type = (uint)RankingDataType.Wealth, my_rank = 0 });
		Assert.False(wnd.myRankNum.gameObject.activeInHierarchy);
		Assert.True(wnd.noMyRank.gameObject.activeSelf);
	}

	[Fact]
	public void CountryWelfareListsTheBenefitsAndGoingThereFlies()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 2 });
		GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND, SubGUIType.COUNTRYFIGHTBASE);
		GameHarness.Deliver(new pt_national_war_data_d237 { stat = 3, time = 3600 });
		CountryBaseWnd wnd = GameCenter.uIMng.GetGui<CountryFightMainWnd>().GetComponentInChildren<CountryBaseWnd>();
		GameHarness.Click(wnd.welfareBtn.gameObject);
		Assert.Equal(new[] { "[b]每日领取国家俸禄", "[b]国战期间经验加成", "[b]跟随老村长巡逻" }, wnd.uiFather.GetComponentsInChildren<CountryWelfareItem>().Select(w => w.desLab.text));
		// Drains earlier sends so that Sent returns the fly request made by the click.
		GameHarness.AllSent();
		GameHarness.Click(wnd.goToSceneBtn.gameObject);
		// The fly request goes out a few frames after the click.
		GameHarness.Frames(3);
		Assert.Equal(1, GameHarness.Sent<pt_scene_fly_by_fly_point_c004>().fly_point_id);
	}

	[Fact]
	public void WildBossGoButtonFliesTowardsTheBossScene()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.WILDBOSS);
		GameHarness.Deliver(new pt_wild_boss_info_d608 { bosses = { new boss_ex_info { boss_id = 120001, stat = 1 }, new boss_ex_info { boss_id = 120002, stat = 1 } } });
		GameHarness.AllSent();
		GameHarness.Click(GameCenter.uIMng.GetGui<WildBossWnd>().goBtn.gameObject);
		GameHarness.Frames(3);
		Assert.Equal(2, GameHarness.Sent<pt_scene_fly_by_fly_point_c004>().fly_point_id);
	}

	[Fact]
	public void PatrolWithTheCityNpcIsReachedFromThePlain()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 2 });
		// The run starts in scene 1002. From there the third benefit, the patrol, flies to point
		// 3.
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 1002, x = 10, z = 10 });
		GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND, SubGUIType.COUNTRYFIGHTBASE);
		GameHarness.Deliver(new pt_national_war_data_d237 { stat = 3, time = 3600 });
		CountryBaseWnd wnd = GameCenter.uIMng.GetGui<CountryFightMainWnd>().GetComponentInChildren<CountryBaseWnd>();
		GameHarness.Click(wnd.welfareBtn.gameObject);
		GameHarness.AllSent();
		GameHarness.Click(wnd.uiFather.GetComponentsInChildren<CountryWelfareItem>()[2].gameObject);
		GameHarness.Frames(3);
		Assert.Equal(3, GameHarness.Sent<pt_scene_fly_by_fly_point_c004>().fly_point_id);
	}

	[Fact]
	public void RelicUpgradeShowsTheSkillOfItsLevel()
	{
		GameHarness.EnterCity();
		// Only relic 1 has a level. At lev 6 the skill text quotes 6%.
		GameHarness.Deliver(new pt_lost_list_d610 { losts = { new lost_list { lost_id = 1, can_get = 1, lev = 6, debris_num = 30 }, new lost_list { lost_id = 2 }, new lost_list { lost_id = 3 }, new lost_list { lost_id = 4 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.ANCIENTRELIC);
		GameHarness.Click(GameCenter.uIMng.GetGui<NRelicWnd>().relics[0].gameObject);
		Assert.Equal("[b]轩辕剑之魂：攻击提高6%", GameCenter.uIMng.GetGui<NRelicUpWnd>().relicSkill.text);
	}

	[Fact]
	public void MilitarySkillPanelShowsTheUpgradeCost()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 3 });
		// At skill level 1 the panel shows 0 of 5 items and 1000 gold for the next level, and the
		// upgrade button stays shown.
		GameHarness.Deliver(new pt_military_skill_d410 { military_skill_list = { new military_skill_info { military_skill_id = 123001, military_skill_lev = 1 } }, use_skill_id = 123001 });
		GameCenter.uIMng.SwitchToUI(GUIType.MILITARY);
		MilitaryBaseWnd wnd = GameCenter.uIMng.GetGui<MilitaryMainWnd>().GetComponentInChildren<MilitaryBaseWnd>();
		GameHarness.Click(wnd.addLevBtn[0].gameObject);
		Assert.Equal(new[] { "0/5", "1000" }, new[] { wnd.consumeLabel.text, wnd.goldLabel.text });
		Assert.True(wnd.addlevBtnTrue.gameObject.activeSelf);
	}

	[Fact]
	public void SignInMilestonesMarkTheClaimedOnes()
	{
		GameHarness.EnterCity();
		// Seven days signed and 5 in the claimed list: milestone 1 counts as claimed, milestone 2
		// does not.
		GameHarness.Deliver(new pt_return_sign_d105 { sign_list = { 1, 1, 1, 1, 1, 1, 1 }, sign_rewards_list = { 5 } });
		Assert.True(GameCenter.dailyActivityMng.checkStageRewardInfoDic[1].IsGotReward);
		Assert.False(GameCenter.dailyActivityMng.checkStageRewardInfoDic[2].IsGotReward);
	}

	[Fact]
	public void MailRowShowsTheIconOfItsKind()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.MAILBOX);
		// Icon 2 maps to the mail_reward sprite.
		GameHarness.Deliver(new pt_mail_list_d1a3 { mail_info = { new mail_info { id = 1, title = "系统补偿", icon = 2 } } });
		Assert.Equal("mail_reward", GameCenter.uIMng.GetGui<MailBoxWnd>().grid.GetComponentInChildren<MailItem>().sprite.spriteName);
	}

	[Fact]
	public void FinishedEscortOffersAnotherRun()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { new task_list_info { taskid = 111001, taskstep = 1, state = 1 } } });
		// The escort task moving from state 1 to state 3 posts a message offering the runs left
		// today.
		GameHarness.Deliver(new pt_update_task_d014 { tasks = { new task_list_info { taskid = 111001, taskstep = 1, state = 3 } } });
		Assert.StartsWith("今日还可搬沙2", GameCenter.messageMng.history.Last());
	}
}
