/*
 * Checks that windows build their texts from message, parameter and text rows. Each test delivers
 * server packets, opens a window, clicks where the feature asks the server, and compares the built
 * strings. Some also compare the packet action the click sends.
 */
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// Message, parameter and text rows the jobs read.
/// </summary>
public class MessageAndTextRowTests
{
	[Fact]
	public void GuildPageShowsTheTopLevelAndTheDonationRecord()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_guild_commonality_d114 { guild_id = 77, guild_name = "青龙会", president_name = "会长甲", lev = 3, member_amount = 1 });
		GameHarness.Deliver(new pt_guild_member_info_d112 { guild_member_list = { new guild_member_list { member_id = 1001, member_name = "测试者", member_post = 1, memberlevel = 30 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN, SubGUIType.GUILDINFO);
		GuildBaseWnd wnd = GameCenter.uIMng.GetGui<GuildMainWnd>().baseWnd;
		// A guild at level 3 shows the full-level text instead of an exp value.
		Assert.Equal("[b]已满级", wnd.guildExpLab.text);
		// Earlier packets are taken first, so the Sent below reads the record request.
		GameHarness.AllSent();
		GameHarness.Click(wnd.checkDonateBtn.gameObject);
		Assert.Equal((uint)GuildAction.DONATERECORD, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_donation_record_list_d11b { donation_record_list = { new donation_record_list { building_num = 100, donation_subscriber = "测试者", donation_time = 1700000000 } } });
		Assert.True(wnd.donateRecordObj.activeSelf);
		// Only the end of the text is compared; the record line names the donor and the 100
		// resources, followed by a line break.
		Assert.EndsWith("\n测试者捐献了100公会资源\n", wnd.donateRecordLab.text);
		Assert.False(wnd.noDonateLab.activeSelf);
	}

	[Fact]
	public void ArenaRecordListsChallengesBothWays()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ARENE);
		ArenaWnd wnd = GameCenter.uIMng.GetGui<ArenaWnd>();
		GameHarness.AllSent();
		GameHarness.Click(wnd.transform.Find("ClickRecord").gameObject);
		Assert.Equal(35u, GameHarness.Sent<pt_action_d002>().action);
		// Sort 0 is a challenge against the player and uses chall_name; sort 1 is the player's own
		// challenge and uses challed_name.
		GameHarness.Deliver(new pt_arena_record_info_d22c { records = { new arena_record { chall_name = "甲", chg_rank = 3, sort = 0 }, new arena_record { challed_name = "乙", chg_rank = 5, sort = 1 } } });
		Assert.True(wnd.recordObj.activeSelf);
		Assert.Equal("甲挑战了你，排名变化3\n你挑战了乙，排名变化5\n", wnd.recordLab.text);
	}

	[Fact]
	public void DigSpotGambleMultipliesTheRewardAndPricesTheNextTry()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_archaeology_d130 { archaeology_id = 1, archaeology_time = 3, add_rewards_time = 3, add_rewards_succeed = 1 });
		SearchTreasureInfo info = GameCenter.searchTreasureMng.curAdventureInfo;
		// With gamble time 3 and one success, the two reward stacks read 15 and 6. The next try is
		// shown at 20% for 160.
		Assert.Equal(new[] { 15, 6 }, info.RewardList.Select(r => r.StackCurCount));
		Assert.Equal("20%", info.RefreshSuccessRate);
		Assert.Equal(160, info.RefreshMultipleFee);
	}

	[Fact]
	public void BoxingClubResetAsksInWordsBeforeResetting()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.BOXINGCLUB);
		GameHarness.Deliver(new pt_climb_tower_data_d252 { curr_tower = 3, max_tower = 6, times = 1 });
		GameHarness.AllSent();
		GameHarness.Click(GameCenter.uIMng.GetGui<BoxingClubWnd>().resetBtn);
		// The reset click only opens a confirmation dialog; action 72 is sent after OK.
		MessageWnd msg = GameCenter.uIMng.GetGui<MessageWnd>();
		Assert.Equal("确定重置拳馆吗？", msg.dialogLab.text);
		GameHarness.Click(msg.okBtn);
		Assert.Equal(72u, GameHarness.Sent<pt_action_d002>().action);
	}
}
