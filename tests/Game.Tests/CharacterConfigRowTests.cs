/*
 * Checks screens whose text comes from config rows keyed by server-sent ids: guild posts and
 * functions, gear stars and set bonuses, gem materials, and entourage briefs, skills and fetters.
 * Helpers set up the needed state first: JoinGuildAs gives a one-member guild with a chosen post,
 * EnterWearingTrialGear equips two trial pieces and sets the star total, and OpenEntourages walks
 * to a chosen NewEntourageWnd tab. Tests then read labels and sent packets.
 */
using System.Collections.Generic;
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// Guild, character and items, entourages: jobs that read config rows the data lacked.
/// </summary>
public class CharacterConfigRowTests
{
	/// <summary>In the city (the main task's list opens the functions of the level), in a guild, holding the given post.</summary>
	static void JoinGuildAs(int _post)
	{
		GameHarness.EnterCity();
		// The task list comes first because guild functions open only after the main task arrives;
		// the member list then fixes player 1001's post, which decides what the guild windows
		// allow.
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { new task_list_info { taskid = 1, taskstep = 1, state = 1 } } });
		GameHarness.Deliver(new pt_guild_commonality_d114 { guild_id = 77, guild_name = "青龙会", president_name = "会长甲", lev = 1, member_amount = 1 });
		GameHarness.Deliver(new pt_guild_member_info_d112 { guild_member_list = { new guild_member_list { member_id = 1001, member_name = "测试者", member_post = _post, memberlevel = 30 } } });
	}

	[Fact]
	public void GuildNoticeIsRevisedByTheChairmanOnly()
	{
		// Post 1 may revise the notice, and confirm sends the typed text; once a new member list
		// moves the player to post 4, the same button only adds the no-permission message.
		JoinGuildAs(1);
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN);
		GuildBaseWnd wnd = GameCenter.uIMng.GetGui<GuildMainWnd>().baseWnd;
		GameHarness.Click(wnd.reviseNoticeBtn.gameObject);
		Assert.True(wnd.noticeObj.activeSelf);
		wnd.guildNotice.value = "今晚八点公会副本";
		GameHarness.AllSent();
		GameHarness.Click(wnd.confirmReviseBtn.gameObject);
		Assert.Equal("今晚八点公会副本", GameHarness.Sent<pt_action_string_d004>().data);
		GameHarness.Deliver(new pt_guild_member_info_d112 { guild_member_list = { new guild_member_list { member_id = 1001, member_name = "测试者", member_post = 4, memberlevel = 30 } } });
		GameHarness.Click(wnd.reviseNoticeBtn.gameObject);
		Assert.Equal("您无此权限", GameCenter.messageMng.history.Last());
	}

	[Fact]
	public void GuildFunctionPageOffersHeroRentAndOpensTheGuildStore()
	{
		JoinGuildAs(1);
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN, SubGUIType.GUILDEDAILY);
		GuildNewFunctionUI[] cards = GameCenter.uIMng.GetGui<GuildMainWnd>().GetComponentInChildren<GuildNewFunctionWnd>().grid.GetComponentsInChildren<GuildNewFunctionUI>();
		// Six function cards in config order; the third has its open button shown and the fifth
		// opens the guild store.
		Assert.Equal(new[] { "公会工资", "公会副本", "英雄租借", "公会红包", "公会商店", "公会任务" }, cards.Select(c => c.functionName.text));
		Assert.True(cards[2].openBtn.activeSelf);
		GameHarness.Click(cards[4].openBtn);
		Assert.NotNull(GameCenter.uIMng.GetGui<GuildMallWnd>());
	}

	[Fact]
	public void HudShowsGuildApplicantsAndGuildTaskToAnOfficer()
	{
		JoinGuildAs(2);
		MainFightWnd hud = GameCenter.uIMng.GetGui<MainFightWnd>();
		// Even for post 2 the applicants button stays hidden until a verify packet arrives.
		Assert.False(hud.guildApplyBtn.gameObject.activeSelf);
		GameHarness.Deliver(new pt_guild_member_verify_d141());
		Assert.True(hud.guildApplyBtn.gameObject.activeSelf);
		GameHarness.Click(hud.guildApplyBtn.gameObject);
		Assert.NotNull(GameCenter.uIMng.GetGui<GuildMemberApplyWnd>());
		// Adding task 10701 makes its guild task name appear among the active rows of the task
		// team window.
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { new task_list_info { taskid = 1, taskstep = 1, state = 1 }, new task_list_info { taskid = 10701, taskstep = 1, state = 1 } } });
		Assert.Contains("[b]公会：清剿叛徒", GameCenter.uIMng.GetGui<TaskTeamWnd>().taskList.Where(t => t.activeSelf).Select(t => t.GetComponent<TaskListSingle>().taskName.text));
	}

	/// <summary>Enters the city, then the server's bag wears the trial gear (d007) and its star total follows (d164).</summary>
	static void EnterWearingTrialGear(int _stars)
	{
		GameHarness.EnterCity();
		// The pieces carry 6 and 5 stars, while the tip is expected to show the d164 total, 12 in
		// the star-tip test.
		GameHarness.Deliver(new pt_item_info_d007 { bag_lev = 1, item_list = { new item_des { type = 70001, id = 1, num = 1, pos = 10001, star = 6 }, new item_des { type = 70002, id = 2, num = 1, pos = 10002, star = 5 } } });
		GameHarness.Deliver(new pt_all_star_d164 { star_num = (uint)_stars });
	}

	[Fact]
	public void PropertyWindowStarTipShowsTheNextTier()
	{
		EnterWearingTrialGear(12);
		GameCenter.uIMng.SwitchToUI(GUIType.MENU);
		PropertyWnd property = GameCenter.uIMng.GetGui<PropertyWnd>();
		GameHarness.Click(property.transform.Find("ShowStarTip").gameObject);
		StartTip tip = property.startTip;
		// With 12 stars the current tier is 10 and the next 20, each tier's bonus lines coming
		// from its config row.
		Assert.Equal(("12", "10", "20"), (tip.curStar.text, tip.curAtrriStar.text, tip.nextAtrriStar.text));
		Assert.Equal("攻击+50\n生命上限+300\n", tip.startLabel.text);
		Assert.Equal("攻击+120\n生命上限+800\n", tip.nextStarAtrriLabel.text);
	}

	[Fact]
	public void SuitTipListsTheTrialSetBonuses()
	{
		EnterWearingTrialGear(0);
		GameCenter.uIMng.SwitchToUI(GUIType.MENU);
		PropertyWnd wnd = GameCenter.uIMng.GetGui<PropertyWnd>();
		// Both trial pieces are worn, so the suit text lists both the one-piece and two-piece
		// bonuses.
		GameHarness.Click(wnd.suitShowBtn);
		string des = wnd.suitTip.table.GetComponentInChildren<SuitSingleOpc>().suitDes.text;
		Assert.Contains("试炼套装(1)  生命上限+200", des);
		Assert.Contains("试炼套装(2)  攻击+50", des);
	}

	[Fact]
	public void FeedingAGemSendsTheChosenGemExpItem()
	{
		GameHarness.EnterCity();
		// Three of item 70122 sit in bag slot 5; that is the material the gem feed sends.
		GameHarness.Deliver(new pt_item_info_d007 { bag_lev = 1, item_list = new List<item_des> {
			new item_des { type = 70001, id = 1, num = 1, pos = 10001 }, new item_des { type = 70122, id = 5, num = 3, pos = 5 } } });
		GameHarness.Deliver(new pt_return_gem_update_d103 { gem_list = { new gem_list { gem_id = 70101, gem_lev = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.INLAY);
		GameHarness.Frames(1);
		Inlay inlay = GameCenter.uIMng.GetGui<StrengWnd>().InlayObj;
		// Upgrade before a material is picked only adds a prompt; picking the first material shows
		// its name and 50 exp, and only then does upgrade send gem 70101 with item 70122.
		GameHarness.Click(inlay.GemUpBut.gameObject);
		Assert.Equal("请选择用于升级宝石的材料", GameCenter.messageMng.history.Last());
		GameHarness.Click(inlay.needs[0].gameObject);
		Assert.Equal(("中级宝石精华", "50"), (inlay.addItemName.text, inlay.addExpLable.text));
		GameHarness.AllSent();
		GameHarness.Click(inlay.GemUpBut.gameObject);
		pt_req_gem_update_d102 up = GameHarness.Sent<pt_req_gem_update_d102>();
		Assert.Equal((70101, 70122), (up.gem_id, up.item_id));
	}

	/// <summary>As a user does: the HUD's card list, the first card, the server's answer to the ask for all, then the page's tab.</summary>
	static NewEntourageWnd OpenEntourages(NewEntourageWnd.OpenType _page)
	{
		GameHarness.EnterCity();
		// Entourage 1 has six properties (ids 13, 1, 7, 5, 23, 8) that the star-up text compares
		// against; entourage 2 has none.
		pt_entourage_list_d010 list = new pt_entourage_list_d010 { entourage_list = new List<pt_entourage_info_d011> {
			new pt_entourage_info_d011 { eType = 1, eLev = 10, eExp = 250, eStar = 1, eState = 1, property_list = { Prop(13, 900), Prop(1, 100), Prop(7, 60), Prop(5, 30), Prop(23, 20), Prop(8, 10) } },
			new pt_entourage_info_d011 { eType = 2, eLev = 5, eState = 1 } } };
		// The list is delivered twice: first to fill the main window's cards so one can be
		// clicked, then again once that click has opened NewEntourageWnd.
		GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE_MAIN);
		GameHarness.Deliver(list);
		GameHarness.Click(GameCenter.uIMng.GetGui<EntourageMainWnd>().cardUIContainer.GetComponentInChildren<EntourageUI>().enableObj);
		GameHarness.Deliver(list);
		NewEntourageWnd wnd = GameCenter.uIMng.GetGui<NewEntourageWnd>();
		GameHarness.Click(wnd.toggleArray[(int)_page].gameObject);
		return wnd;
	}

	static pt_entourage_info_d011__property_list Prop(int _id, uint _val)
	{
		return new pt_entourage_info_d011__property_list { propertyId = _id, propertyVal = _val };
	}

	[Fact]
	public void EntourageBriefShowsExpAndStarUpListsTheGains()
	{
		NewEntourageWnd wnd = OpenEntourages(NewEntourageWnd.OpenType.BRIEF);
		// Exp shows eExp against the level's need, 250 of 1000.
		Assert.Equal("[b]250/1000", wnd.briefWnd.sliderNum.text);
		Assert.Equal("[b]0/10", wnd.briefWnd.stoneNumLab.text);
		GameHarness.Deliver(new pt_entourage_info_d011 { eType = 1, eLev = 10, eStar = 2, eState = 1, property_list = { Prop(13, 1200), Prop(1, 130), Prop(7, 80), Prop(5, 40), Prop(23, 30), Prop(8, 15) } });
		// Each line pairs the old and new value in property order, for example 900 → 1200 for id
		// 13; closing the star-up popup leaves the entourage window open.
		Assert.Equal("生命上限 900 → 1200\n攻击 100 → 130\n防御 60 → 80\n暴击 30 → 40\n坚韧 20 → 30\n无视防御 10 → 15", GameCenter.uIMng.GetGui<StarUpUI>().propLab.text);
		Assert.True(wnd.IsOpen);
		GameHarness.Click(GameCenter.uIMng.GetGui<StarUpUI>().closeBtn);
		Assert.True(wnd.IsOpen);
		// Entourage 2 had no properties, so its star-up reads 0 → 500 for the one it gains.
		GameHarness.Deliver(new pt_entourage_info_d011 { eType = 2, eLev = 5, eStar = 1, eState = 1, property_list = { Prop(13, 500) } });
		Assert.Equal(1, GameCenter.entourageMng.GetEntourageInfoById(2).CurStarNum);
		Assert.StartsWith("生命上限 0 → 500", GameCenter.uIMng.GetGui<StarUpUI>().propLab.text);
	}

	[Fact]
	public void EntourageSkillPageListsTheHeroSkills()
	{
		NewEntourageWnd wnd = OpenEntourages(NewEntourageWnd.OpenType.SKILL);
		Assert.Equal(new[] { "烈焰斩", "冰霜护盾" }, GameCenter.entourageMng.GetEntourageInfoById(1).SkillList.Select(s => s.skillName));
		Assert.Equal(2, wnd.skillWnd.GetComponentsInChildren<EntourageSkillBtn>().Length);
	}

	[Fact]
	public void FettersPageListsTheHeroFettersAndTheirNeeds()
	{
		NewEntourageWnd wnd = OpenEntourages(NewEntourageWnd.OpenType.FETTERS);
		EntourageFetterItem[] rows = wnd.fettersWnd.grid.GetComponentsInChildren<EntourageFetterItem>();
		Assert.Equal(new[] { "[b]紫霞仙子", "[b]铁甲卫士" }, rows.Select(r => r.nameLab.text));
		// The fetter row and the unlock labels come from config rows: a level for the first link
		// item, a VIP rank for the third.
		Assert.Equal(("[b]LV0", "LV10 1★ x5"), (rows[0].levelLab.text, rows[0].needLab.text));
		Assert.Equal("Lv.20", wnd.linkItems[0].unLockLevLab.text);
		Assert.Equal("Vip3", wnd.linkItems[2].unLockLevLab.text);
	}
}
