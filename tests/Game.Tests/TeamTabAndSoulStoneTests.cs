/*
 * Two checks on the city UI: how the task bar switches between its team and task tabs, and the
 * progress an entourage card shows. Each test enters the city, delivers server packets through the
 * harness, and then reads the labels and toggles that result.
 */
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// The task bar's team tab, and the soul stone of entourage 93001.
/// </summary>
public class TeamTabAndSoulStoneTests
{
	[Fact]
	public void TeamTabShowsTheTeamAndOnlyASecondTaskTabClickOpensTheTaskWindow()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.TASK);
		TaskTeamWnd wnd = GameCenter.uIMng.GetGui<TaskTeamWnd>();
		GameHarness.Click(wnd.teamBtn);
		GameHarness.Deliver(new pt_team_info_d1a1 { leader_id = 1001, team_member_list = { new team_member_list { uid = 1001, name = "我", lev = 30 } } });
		// Clicking teamBtn selects the second toggle.
		Assert.True(wnd.toggles[1].value);
		// Showing the team tab must not open the task window.
		Assert.Null(GameCenter.uIMng.GetGui<TaskMainWnd>());
		// Only active rows count, because unused rows stay in the list but are hidden. Their names
		// must match the one member delivered.
		Assert.Equal(new[] { "我" }, wnd.teamMemberList.FindAll(m => m.gameObject.activeSelf).ConvertAll(m => m.nameLabel.text));
		GameHarness.Click(wnd.taskBtn);
		// The first click on the task tab only switches tabs back. A second click is needed to
		// open TaskMainWnd.
		Assert.Null(GameCenter.uIMng.GetGui<TaskMainWnd>());
		GameHarness.Click(wnd.taskBtn);
		Assert.NotNull(GameCenter.uIMng.GetGui<TaskMainWnd>());
	}

	[Fact]
	public void IronGuardCardCountsItsSoulStones()
	{
		GameHarness.EnterCity();
		// The value 5 for property type 90023 is delivered before the window opens. The card is
		// then expected to show it as the numerator in "5/30".
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = 90023, data = 5 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE_MAIN);
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = { new pt_entourage_info_d011 { eType = 1, eLev = 10, eState = 1 }, new pt_entourage_info_d011 { eType = 93001 } } });
		// The card is found by its title text, not by its index, because two entourages are
		// delivered and First throws if no card matches.
		EntourageUI card = GameCenter.uIMng.GetGui<EntourageMainWnd>().cardUIContainer.GetComponentsInChildren<EntourageUI>().First(c => c.nameLab.text == "[b]铁甲卫士");
		Assert.Equal("[b]5/30", card.processLab.text);
	}
}
