using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 20 (dungeons, activities and ranks): the config rows these jobs read.
/// </summary>
public class Issue20BTests
{
	[Fact]
	public void ChapterWindowListsTheClearCountRewards()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ChapterDungen);
		GameHarness.Deliver(new pt_copy_time_rewards_d411 { copy_time = 7, copy_time_rewards_list = { 1 } });
		DungenRewardItem[] rewards = GameCenter.uIMng.GetGui<ChapterDungenWnd>().GetComponentsInChildren<DungenRewardItem>();
		Assert.Equal(new[] { 10001, 10002, 10003 }, rewards.Select(r => r.itemUI.EQInfo.EID));
		Assert.Equal("通关副本 7/10次", rewards[1].num.text);
	}

	[Fact]
	public void ClearingTheLastDungeonOfAChapterSelectsIt()
	{
		GameHarness.EnterCity();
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
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 120001, x = 10, z = 10 });
		GameHarness.Deliver(new pt_abyss_box_d198 { abyss_box_scene_item_id = 3, time = 60 });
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
		GameHarness.Deliver(new pt_vip_rewards_info_d601());
		VipWnd vip = GameCenter.uIMng.GetGui<VipRechargeMainWnd>().vipWnd;
		GameHarness.Click(vip.grid.GetComponentsInChildren<SingleVip>()[1].vipObj);
		Assert.Equal(new[] { 70004, 10002, 10003 }, vip.itemGrid.GetComponentsInChildren<ItemUI>().Select(i => i.EQInfo.EID));
	}

	[Fact]
	public void TenCountTaskListsTheLevelsReward()
	{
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
		Assert.Equal(new[] { "排名", "名字", "等级" }, new[] { wnd.rankLab.text, wnd.nameLab.text, wnd.fighting.text });
		GameHarness.Click(wnd.wealth.gameObject);
		Assert.Equal("金币", wnd.fighting.text);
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
		GameHarness.AllSent();
		GameHarness.Click(wnd.goToSceneBtn.gameObject);
		GameHarness.Frames(3);
		Assert.Equal(1, GameHarness.Sent<pt_scene_fly_by_fly_point_c004>().fly_point_id);
	}
}
