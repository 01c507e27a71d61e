/*
 * Drives the client through GameHarness as a player would: enter the city, deliver server packets,
 * click buttons, then read window labels and the packets the client sent. Each test opens one
 * window from its button and checks what it lists from delivered packets and how a later server
 * answer or click changes it. Both grow-book tests start from OpenGrowBook, which reaches the book
 * through death, reborn and the grow canon.
 */
using System;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// The power-save screen, password red bags, guild invitations and the grow book,
/// each opened from the button that opens it in the game.
/// </summary>
public class ButtonOpenedWindowTests
{
	[Fact]
	public void PowerSaveButtonShowsTheSavingScreenAndAClickLeavesIt()
	{
		GameHarness.EnterCity();
		// The HUD button turns power saving on, and a click on the screen button turns it off and
		// removes the window entirely, so GetGui returns null.
		GameHarness.Click(GameCenter.uIMng.GetGui<MainFightWnd>().powerSaveBtn);
		PowerSavingWnd wnd = GameCenter.uIMng.GetGui<PowerSavingWnd>();
		Assert.True(wnd.IsOpen);
		Assert.True(GameCenter.systemSettingMng.IsPowerSaving);
		GameHarness.Click(wnd.screenBtn);
		Assert.Null(GameCenter.uIMng.GetGui<PowerSavingWnd>());
		Assert.False(GameCenter.systemSettingMng.IsPowerSaving);
	}

	[Fact]
	public void PasswordRedBoxButtonListsTheRedBagsAndAGrabResultUpdatesTheRow()
	{
		GameHarness.EnterCity();
		MainFightWnd hud = GameCenter.uIMng.GetGui<MainFightWnd>();
		// Functions open from sysOpen once the main task arrives; the password red box button is the Gift function's
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { new task_list_info { taskid = 1, taskstep = 1, state = 1 } } });
		// Rows keep packet order; the state 1 bag shows the claimable label and the state 2 bag
		// the claimed one.
		GameHarness.Deliver(new pt_pwd_red_list_d606 { reds = { new pwd_red_list { uid = 7, give_name = "富翁", pwd_context = "恭喜发财", state = 1 }, new pwd_red_list { uid = 8, give_name = "路人", pwd_context = "新年好", state = 2 } } });
		Assert.True(hud.passwordRedBoxBtn.activeSelf);
		GameHarness.Click(hud.passwordRedBoxBtn);
		PasswordRedBagItemUI[] rows = GameCenter.uIMng.GetGui<PasswordRedBagWnd>().grid.GetComponentsInChildren<PasswordRedBagItemUI>();
		Assert.Equal(new[] { "富翁", "路人" }, Array.ConvertAll(rows, r => r.nameLab.text));
		Assert.Equal(new[] { "恭喜发财", "新年好" }, Array.ConvertAll(rows, r => r.passwordLab.text));
		Assert.Equal(new[] { "可以领取", "已经领过" }, Array.ConvertAll(rows, r => r.stateLab.text));
		// The grab answer names uid 7, so only the first row changes, and with no claimable bag
		// left the HUD button hides.
		GameHarness.Deliver(new pt_rev_red_response_d25a { uid = 7, diamond = 20, red_num = 3, red_total_num = 10 });
		Assert.Equal("已经领过", rows[0].stateLab.text);
		Assert.False(hud.passwordRedBoxBtn.activeSelf);
	}

	[Fact]
	public void GuildInviteButtonListsInvitationsAcceptJoinsAndRefusingTheLastCloses()
	{
		GameHarness.EnterCity();
		MainFightWnd hud = GameCenter.uIMng.GetGui<MainFightWnd>();
		GameHarness.Deliver(new pt_invite_join_guild_d119 { guild_name = "龙门", usr_name = "甲" });
		GameHarness.Deliver(new pt_invite_join_guild_d119 { guild_name = "虎穴", usr_name = "乙" });
		GameHarness.Click(hud.guildeInvite.gameObject);
		GuildeInvitedWnd wnd = GameCenter.uIMng.GetGui<GuildeInvitedWnd>();
		GuildeInviteSingleUI[] rows = wnd.grid.GetComponentsInChildren<GuildeInviteSingleUI>();
		Assert.Equal(new[] { "甲", "乙" }, Array.ConvertAll(rows, r => r.nameLab.text));
		Assert.Equal(new[] { "龙门", "虎穴" }, Array.ConvertAll(rows, r => r.guildLab.text));
		// Accepting the second invitation sends JoinUs with that row's guild name and removes only
		// that row; refusing the remaining one empties the list, which closes the window and hides
		// the HUD invite button.
		GameHarness.Click(rows[1].acceptBtn);
		pt_action_string_d004 join = GameHarness.Sent<pt_action_string_d004>();
		Assert.Equal((int)GuildAction.JoinUs, (int)join.action);
		Assert.Equal("虎穴", join.data);
		Assert.Single(wnd.grid.GetComponentsInChildren<GuildeInviteSingleUI>());
		GameHarness.Click(rows[0].refuseBtn);
		Assert.Null(GameCenter.uIMng.GetGui<GuildeInvitedWnd>());
		Assert.False(hud.guildeInvite.gameObject.activeSelf);
	}

	[Fact]
	public void GrowCanonGrowButtonOpensTheGrowthBibleWithTheServersEntries()
	{
		GrowBookWnd book = OpenGrowBook();
		Assert.True(book.toggles[0].value);
		Assert.Equal(1267, (int)GameHarness.Sent<pt_action_d002>().action);
		// The server lists ids 3 then 1, and the asserts expect rows sorted by id, each with its
		// own state: id 1 shows 2, id 3 shows 1.
		GameHarness.Deliver(new pt_growth_bible_info_d178 { bible_list = { new growth_bible_list { id = 3, state = 1 }, new growth_bible_list { id = 1, state = 2 } } });
		TreasureBookSingleUI[] rows = book.grids[0].GetComponentsInChildren<TreasureBookSingleUI>();
		Assert.Equal(new[] { "1", "3" }, Array.ConvertAll(rows, r => r.idLab.text));
		Assert.Equal(new[] { "2", "1" }, Array.ConvertAll(rows, r => r.stateLab.text));
	}

	[Fact]
	public void HappyParkPageListsActivitiesAndOnlyAReachedBoxIsClaimed()
	{
		GrowBookWnd book = OpenGrowBook();
		// Read here so that the Empty check after the box 1 click sees only packets sent since.
		GameHarness.AllSent();
		GameHarness.Click(book.toggles[1].gameObject);
		Assert.Equal(1046, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_activity_info_d106 { activity_val = 30, activity_info = { new pt_activity_info_d106__activity_info { activity_id = 1, activity_time = 2 } } });
		ActivityEveryDaysSingleUI[] rows = book.grids[1].GetComponentsInChildren<ActivityEveryDaysSingleUI>();
		Assert.Equal("日常任务", rows[0].nameLab.text);
		Assert.Equal("2", rows[0].timesLab.text);
		Assert.Equal("30", book.activityLab.text);
		// With 30 activity, box 1 at 60 is out of reach, so clicking it sends nothing; box 0 at 20
		// is reached, so its click sends action 1026 with data 1, and the success packet listing 1
		// marks box 0 claimed.
		Assert.Equal("60活跃度 活跃度不够", book.boxLabs[1].text);
		GameHarness.Click(book.boxBtns[1]);
		Assert.Empty(GameHarness.AllSent());
		GameHarness.Click(book.boxBtns[0]);
		pt_action_int_d003 claim = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(new ulong[] { 1026, 1 }, new ulong[] { (ulong)claim.action, claim.data });
		GameHarness.Deliver(new pt_activity_success_d14a { get_success_list = { new pt_activity_success_d14a__get_success_list { success_data = 1 } } });
		Assert.Equal("20活跃度 已领取", book.boxLabs[0].text);
	}

	/// <summary>
	/// Frames(2) lets the reborn window open after HP drops to 0, and AllSent clears this path's
	/// packets so each test reads only its own.
	/// </summary>
	static GrowBookWnd OpenGrowBook()
	{
		GameHarness.EnterCity();
		// One who has charged gets the growth guide on reviving in the field
		GameHarness.Deliver(new pt_first_recharge_d14b { recharge_time = 1 });
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.CurHP, data = 0 } } });
		GameHarness.Frames(2);
		GameHarness.Click(GameCenter.uIMng.GetGui<RebornWnd>().rebornCurMap.gameObject);
		GameHarness.Deliver(new pt_reborn_succ_d60f { reborn_type = 2 });
		GameHarness.AllSent();
		GameHarness.Click(GameCenter.uIMng.GetGui<GrowCanonWnd>().growBtn.gameObject);
		// The grow button replaces the grow canon with the book, so the canon is already gone.
		Assert.Null(GameCenter.uIMng.GetGui<GrowCanonWnd>());
		return GameCenter.uIMng.GetGui<GrowBookWnd>();
	}
}
