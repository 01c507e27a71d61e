/*
 * Opens several city windows through the harness and checks a detail in each: a tab's page, labels
 * filled from a delivered packet, a button's outgoing action, a hidden button, and a guide id.
 * Packets are delivered with Deliver, and outgoing ones are read with Sent after AllSent has
 * drained earlier traffic.
 */
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// The skills window's tabs, the military main window, the abyss fly
/// button, the boxing club's first-clear rewards, the title buttons, the achievement rows' guide.
/// </summary>
public class WindowPartTests
{
	[Fact]
	public void InscriptionTabShowsTheInscriptionPanel()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { new task_list_info { taskid = 1, taskstep = 1, state = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.SKILLUPGRADE, SubGUIType.SKILLUPGRUADE);
		SkillUpgradesWnd wnd = GameCenter.uIMng.GetGui<SkillUpgradesWnd>();
		GameHarness.Click(wnd.vaillantToggle.gameObject);
		// The inscription toggle unticks the skill toggle. It shows the inscription panel and
		// hides the ruin object.
		Assert.False(wnd.skillToggle.value);
		Assert.True(wnd.skillInscription.gameObject.activeSelf);
		Assert.False(wnd.skillRuin.activeSelf);
	}

	[Fact]
	public void MilitaryMainShowsRankProgressAndItsMallTabAsksForTheHonourStore()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 1 });
		GameCenter.uIMng.SwitchToUI(GUIType.MILITARY);
		MilitaryMainWnd wnd = GameCenter.uIMng.GetGui<MilitaryMainWnd>();
		GameHarness.Deliver(new pt_camp_activity_d221 { curr_exp = 30, need_exp = 100, honor = 5, max_honor = 50 });
		MilitaryBaseWnd rank = wnd.GetComponentInChildren<MilitaryBaseWnd>();
		// Current and needed experience go into the slider text, and honour and its cap go into
		// the limit label, both as "a/b".
		Assert.Equal(("[b]30/100", "[b]5/50"), (rank.sliderNum.text, rank.honorLimitLab.text));
		// The first tab is clicked and its traffic drained before the mall tab, so only the mall
		// tab's request is checked.
		GameHarness.Click(wnd.toggles[0].gameObject);
		GameHarness.AllSent();
		GameHarness.Click(wnd.toggles[1].gameObject);
		Assert.True(wnd.normalMall.gameObject.activeSelf);
		Assert.False(rank.gameObject.activeSelf);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		// The mall tab asks with action 2007 and data 12.
		Assert.Equal((2007u, 12ul), (ask.action, ask.data));
	}

	[Fact]
	public void AbyssFliesFromItsFlyButtonOnly()
	{
		GameHarness.EnterCity();
		// VIP level 3 is written straight into the player info instead of being delivered as a
		// packet.
		GameCenter.mainPlayerMng.MainPlayerInfo.ChangeValue(new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.VipLevel, data = 3 });
		GameCenter.uIMng.SwitchToUI(GUIType.ABYSS);
		AbyssWnd wnd = GameCenter.uIMng.GetGui<AbyssWnd>();
		GameHarness.Click(wnd.parentUI.GetComponentsInChildren<AbyssEvery>(true)[0].checkeBtn);
		GameHarness.AllSent();
		// A click on the window body must not send the fly action. Only the child named flyBtn
		// sends it.
		GameHarness.Click(wnd.gameObject);
		Assert.DoesNotContain(GameHarness.AllSent(), p => p is pt_action_int_d003 fly && fly.action == 8024);
		GameHarness.Click(wnd.transform.Find("flyBtn").gameObject);
		Assert.Equal(8024u, GameHarness.Sent<pt_action_int_d003>().action);
	}

	[Fact]
	public void BoxingClubFirstClearButtonShowsTheRewardsToClaim()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.BOXINGCLUB);
		// Tower 5 has a first-clear reward with stat 1. The tower id is expected to come back as
		// the packet data when it is claimed.
		GameHarness.Deliver(new pt_climb_tower_data_d252 { curr_tower = 6, max_tower = 6, rewards = { new climb_tower_first_reward { tower_id = 5, stat = 1 } } });
		BoxingClubWnd wnd = GameCenter.uIMng.GetGui<BoxingClubWnd>();
		GameHarness.Click(wnd.firstPassBtn);
		Assert.True(wnd.BoxClubFirstWnd.gameObject.activeSelf);
		GameHarness.AllSent();
		GameHarness.Click(wnd.BoxClubFirstWnd.grid.GetComponentInChildren<BoxingClubFRwardSingle>().canPickBtn);
		pt_action_int_d003 pick = GameHarness.Sent<pt_action_int_d003>();
		// Claiming sends action 71, with tower id 5 in the data field.
		Assert.Equal((71u, 5ul), (pick.action, pick.data));
	}

	[Fact]
	public void UnownedTitleHasNoUseButton()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_ret_titles_e10b { titles = { new title_obj { title = 80001 } }, used = 0 });
		GameCenter.uIMng.SwitchToUI(GUIType.INFORMATION, SubGUIType.TITLE);
		TitleWnd wnd = GameCenter.uIMng.GetGui<StateWnd>().GetComponentInChildren<TitleWnd>();
		GameHarness.Frames(2);
		TitleSingle[] rows = wnd.grid.GetComponentsInChildren<TitleSingle>();
		// Row 1 is a title that was not delivered as owned, so the use button must be hidden while
		// it is selected.
		GameHarness.Click(rows[1].gameObject);
		Assert.Equal("百战勇士", wnd.curName.text);
		Assert.False(wnd.useTitle.gameObject.activeSelf);
		GameHarness.Click(rows[0].gameObject);
		// Selecting row 0 deselects row 1, so only one row is selected at a time.
		Assert.Equal(new[] { true, false }, rows.Select(r => r.GetComponent<UIToggle>().value));
		// No button named with the OnClick prefix may be present in the window.
		Assert.DoesNotContain(wnd.GetComponentsInChildren<UIButton>(), b => b.gameObject.name.StartsWith("OnClick"));
	}

	[Fact]
	public void FirstAchievementRowsClaimButtonIsTheGuideTarget()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ACHIEVEMENT);
		GameHarness.Deliver(new pt_ret_achieves_e11a { achieves = { new achieve { type = 130001, sort = 1, num = 1 } } });
		AchieveKindSubWnd kind = GameCenter.uIMng.GetGui<AchievementWnd>().GetComponentInChildren<AchieveKindSubWnd>();
		// The claim button on the first achievement row is expected to carry guide id 133.
		Assert.Equal(133, kind.gride.GetComponentInChildren<AchieveSingleUI>().getBtn.GetComponent<UIInstanceCtrl>().instanceID);
	}
}
