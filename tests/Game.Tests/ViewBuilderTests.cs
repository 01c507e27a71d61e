/*
 * Builds real windows through the harness and checks that clicks land on the right child objects:
 * tabs that show one page at a time, radio-style toggles, parts hidden by state, and buttons that
 * send particular packets. Login tests start the local web and game servers once per process
 * through OpenLogin. The other tests start from EnterCity and then open a window with SwitchToUI.
 * Click reaches buttons by their child path when the test has no field for them.
 */
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// The views the builder makes: buttons inside nested parts, one tab at a time, parts nested
/// where the code hides them, the labels and buttons the code uses, the country war's first page.
/// </summary>
public class ViewBuilderTests
{
	/// <summary>
	/// Zero means the servers have not been started yet. The port is static, so every later
	/// OpenLogin call in the process reuses the same servers.
	/// </summary>
	static int webPort;

	/// <summary>The login screen with the stand-in web and game servers answering.</summary>
	static LoginWnd OpenLogin()
	{
		// Both servers start only on the first call. Later calls just repoint the host map and
		// restart the client.
		if (webPort == 0)
		{
			webPort = GameHarness.FreePort();
			StandInServer.Start(webPort, GameHarness.FreePort());
		}
		// Both web hosts map to the local web port, so the client's web requests reach the servers
		// started above.
		WWW.HostMap["uc.game.example"] = WWW.HostMap["account.example"] = "127.0.0.1:" + webPort;
		GameHarness.Start();
		LoginWnd wnd = GameCenter.uIMng.GetGui<LoginWnd>();
		// The selected-server label starts out empty and is filled once the server list comes
		// back. Waiting for it ensures the login screen is ready.
		Assert.True(GameHarness.RunUntil(() => wnd.curSelectServerLab.text != string.Empty));
		return wnd;
	}

	/// <summary>
	/// Transform.Find takes a child name or a slash path relative to the window. A wrong name makes
	/// Find return null, and reading gameObject then throws.
	/// </summary>
	static void Click(Component _wnd, string _button)
	{
		GameHarness.Click(_wnd.transform.Find(_button).gameObject);
	}

	[Fact]
	public void QuickBuyPanelsButtonBuysTheMissingStarStones()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_item_info_d007 { bag_lev = 1, item_list = { new item_des { type = 70001, id = 1, num = 1, pos = 10001, lev = 2, prop1 = 1, prop2 = 2 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.STARUP);
		GameHarness.Frames(1);
		// The star-up click is expected to raise a message window with a quick-buy panel, reached
		// below by its child name.
		GameHarness.Click(GameCenter.uIMng.GetGui<StrengWnd>().InstarObj.StarUpBut.gameObject);
		Click(GameCenter.uIMng.GetGui<MessageWnd>().quickBuy, "ClickQuickBuy");
		pt_req_quick_buy_d15d buy = GameHarness.Sent<pt_req_quick_buy_d15d>();
		// The request is expected to ask for item 70006, with a count of 2.
		Assert.Equal(new uint[] { 70006, 2 }, new[] { buy.quick_buy_item, buy.quick_buy_num });
	}

	[Fact]
	public void CreatingACharacterTicksOneClassAndOneCamp()
	{
		LoginWnd login = OpenLogin();
		login.passNameTextField.value = "carol";
		GameHarness.Click(login.platformLoginBtn);
		// The name "carol" has no character on the servers, so logging in leads to the
		// create-character window.
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<CreateCharWnd>() != null));
		CreateCharWnd wnd = GameCenter.uIMng.GetGui<CreateCharWnd>();
		GameHarness.Click(wnd.createWomanBtn);
		GameHarness.Click(wnd.campRed);
		GameHarness.Click(wnd.campBlue);
		GameObject[] all = { wnd.createManBtn, wnd.createWomanBtn, wnd.createOtherBtn, wnd.campRed, wnd.campBlue };
		// The last camp clicked wins, so blue is on and red is off. Only the clicked class stays
		// on, which shows that the class toggles and the camp toggles form two separate groups.
		Assert.Equal(new[] { false, true, false, false, true }, all.Select(g => g.GetComponent<UIToggle>().value));
	}

	[Fact]
	public void StrengtheningTabsChangePage()
	{
		GameHarness.EnterCity();
		// A task entry is delivered before opening the window. The strengthening window's tabs are
		// checked against it here.
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { new task_list_info { taskid = 1, taskstep = 1, state = 1 } } });
		GameHarness.Deliver(new pt_item_info_d007 { bag_lev = 1, item_list = { new item_des { type = 70001, id = 1, num = 1, pos = 10001, lev = 2 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.STRENG);
		StrengWnd wnd = GameCenter.uIMng.GetGui<StrengWnd>();
		GameHarness.Click(wnd.InstarToggle.gameObject);
		Assert.True(wnd.InstarObj.gameObject.activeSelf);
		GameHarness.Click(wnd.StrengthToggle.gameObject);
		// Selecting the strength tab clears the star toggle and swaps which page object is active.
		Assert.False(wnd.InstarToggle.value);
		Assert.True(wnd.StrengthObj.gameObject.activeSelf);
		Assert.False(wnd.InstarObj.gameObject.activeSelf);
	}

	[Fact]
	public void RecycleTabsChangePage()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.RECYCLE);
		RecycleWnd wnd = GameCenter.uIMng.GetGui<RecycleWnd>();
		GameHarness.Click(wnd.synthesisTog.gameObject);
		Assert.False(wnd.recycleTog.value);
		Assert.True(wnd.GetComponentInChildren<SynthesisSubWnd>().gameObject.activeSelf);
		// GetComponentInChildren skips inactive objects. A null here means the recycle page is
		// either hidden or removed.
		Assert.Null(wnd.GetComponentInChildren<RecycleSubWnd>());
	}

	[Fact]
	public void BagFiltersAreOneAtATimeBesideTheRecycleToggle()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.BACKPACK);
		BackPackWnd bag = GameCenter.uIMng.GetGui<BackPackWnd>();
		GameHarness.Click(bag.toggleEquip.gameObject);
		GameHarness.Click(bag.toggleConsumables.gameObject);
		GameHarness.Click(bag.recycleToggle.gameObject);
		// Clicking the recycle toggle leaves the consumables filter in place. The toggle sits
		// beside the filters, not inside their group.
		Assert.Equal(ItemUIContainer.FilterType.Consumables, bag.itemUIContainer.CurFilterType);
		// Equip is cleared by the consumables click, while the recycle toggle stays on together
		// with the filter.
		Assert.Equal(new[] { false, true, true }, new[] { bag.toggleEquip.value, bag.toggleConsumables.value, bag.recycleToggle.value });
	}

	[Fact]
	public void BuffRowsGoWithTheLastBuff()
	{
		GameHarness.EnterCity();
		BuffGroup buffs = GameCenter.uIMng.GetGui<CharacterWnd>().buffGroup;
		GameHarness.Deliver(new pt_scene_obj_buff_c00c { oid = 1001, buff_list = { new obj_buff { buff_id = 80001, count = 1 } } });
		GameHarness.Click(buffs.showBuffBtn.gameObject);
		Assert.Single(buffs.buffParent.GetComponentsInChildren<BuffItem>());
		// The second delivery carries the same buff with count left at its default. The test
		// expects this to remove the buff's row.
		GameHarness.Deliver(new pt_scene_obj_buff_c00c { oid = 1001, buff_list = { new obj_buff { buff_id = 80001 } } });
		Assert.Empty(buffs.GetComponentsInChildren<BuffItem>());
		// With no buffs left, the description panel must be hidden as well as the rows.
		Assert.False(buffs.desUI.gameObject.activeInHierarchy);
	}

	[Fact]
	public void RebornOptionsHiddenInTheCityCannotBeClicked()
	{
		GameHarness.EnterCity();
		// Setting current HP to 0 is what brings up the reborn window, and it appears only after
		// two frames.
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.CurHP, data = 0 } } });
		GameHarness.Frames(2);
		RebornWnd wnd = GameCenter.uIMng.GetGui<RebornWnd>();
		GameHarness.AllSent();
		GameHarness.Click(wnd.rebornToCity.gameObject);
		GameHarness.Click(wnd.rebornCurMap.gameObject);
		// Both reborn options are hidden in the city. Clicking them must send no action packet of
		// this type.
		Assert.DoesNotContain(GameHarness.AllSent(), p => p is pt_action_int_d003);
		Assert.True(wnd.rebornCurPoint.gameObject.activeInHierarchy);
	}

	[Fact]
	public void DungeonAboveThePlayersLevelCannotBeEntered()
	{
		// The player enters at level 15, and the second dungeon in the grid is expected to need a
		// higher level.
		GameHarness.EnterCity(15);
		GameCenter.uIMng.SwitchToUI(GUIType.ChapterDungen);
		GameHarness.Click(GameCenter.uIMng.GetGui<ChapterDungenWnd>().chapter[0].gameObject);
		DungeonWnd wnd = GameCenter.uIMng.GetGui<DungeonWnd>();
		// Passing true includes inactive entries, so index 1 is the second dungeon even if it is
		// not shown.
		GameHarness.Click(wnd.grid.GetComponentsInChildren<DungeonSingle>(true)[1].dungeonObj);
		GameHarness.AllSent();
		GameHarness.Click(wnd.singleBtn);
		Assert.DoesNotContain(GameHarness.AllSent(), p => p is pt_action_int_d003);
		// Instead of entering, the window shows its description object.
		Assert.True(wnd.desGo.activeSelf);
	}

	[Fact]
	public void PeakLevelShowsItsNumber()
	{
		GameHarness.Start();
		// Here the harness connects and the test delivers the login and scene packets itself,
		// rather than calling EnterCity, so paragon_level can be set to 7.
		GameHarness.Connect();
		GameHarness.Deliver(new pt_usr_info_b102 { id = 1001, name = "测试者", prof = 3, level = 30, camp = 1, cur_hp = 500, limit_hp = 500, paragon_level = 7 });
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 1001, x = 10, z = 10 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<CharacterWnd>() != null));
		GameObject peak = GameCenter.uIMng.GetGui<CharacterWnd>().curPeakLv;
		Assert.True(peak.activeSelf);
		Assert.Equal("7", peak.GetComponentInChildren<UILabel>().text);
	}

	[Fact]
	public void CharacterSheetOpensMilitaryRankAndStarTip()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 3 });
		GameHarness.Click(GameCenter.uIMng.GetGui<CharacterWnd>().CharacterButton);
		PropertyWnd wnd = GameCenter.uIMng.GetGui<PropertyWnd>();
		Click(wnd, "ShowMilitary");
		Assert.True(wnd.militaryObj.activeSelf);
		// Camp 3 has just been joined with no military progress, and the expected label is the
		// rank-0 text.
		Assert.Equal("[b]Icon_rank0新兵", wnd.militaryNameLab.text);
		Click(wnd, "CloseMilitary");
		Assert.False(wnd.militaryObj.activeSelf);
		Assert.False(wnd.startTip.gameObject.activeSelf);
		Click(wnd, "ShowStarTip");
		Assert.True(wnd.startTip.gameObject.activeSelf);
		// The star tip opens showing 0 stars.
		Assert.Equal("0", wnd.startTip.curStar.text);
	}

	[Fact]
	public void CountryWarButtonsFlyWalkAndShowWelfare()
	{
		GameHarness.EnterCity(55);
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 3 });
		GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND, SubGUIType.COUNTRYFIGHTBASE);
		CountryBaseWnd wnd = GameCenter.uIMng.GetGui<CountryFightMainWnd>().GetComponentInChildren<CountryBaseWnd>();
		// With stat 5, the fly button is expected to send action 47.
		GameHarness.Deliver(new pt_national_war_data_d237 { stat = 5, win_camp = 3, def_camp = 3 });
		GameHarness.AllSent();
		GameHarness.Click(wnd.flyBtn.gameObject);
		Assert.Equal(47u, GameHarness.Sent<pt_action_d002>().action);
		// With stat 4 and the data for an ongoing fight, the fight button walks to scene 11001
		// instead of sending a packet.
		GameHarness.Deliver(new pt_national_war_data_d237 { stat = 4, def_camp = 3, max_hp = 100, curr_hp = 50, time = 60 });
		GameHarness.Click(wnd.fightBtn.gameObject);
		Assert.Equal(11001, PathFindUtility.CurFocusScene);
		// The owner panel stays hidden until the welfare button is clicked.
		Assert.False(wnd.OwnerObj.activeInHierarchy);
		GameHarness.Click(wnd.welfareBtn.gameObject);
		Assert.True(wnd.OwnerObj.activeInHierarchy);
		Click(wnd, "CloseWelfare");
		Assert.False(wnd.welfareObj.activeSelf);
	}

	[Fact]
	public void FittingRoomTabOpensTheSuitPage()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { new task_list_info { taskid = 1, taskstep = 83, state = 1 } } });
		// Task step 83 is first listed with state 1 and then updated to state 2 before the fitting
		// room opens.
		GameHarness.Deliver(new pt_update_task_d014 { tasks = { new task_list_info { taskid = 1, taskstep = 83, state = 2 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.FITTINGROOM, SubGUIType.CLOTH);
		FittingRoomWnd wnd = GameCenter.uIMng.GetGui<FittingRoomWnd>();
		GameHarness.Frames(2);
		// The first change button shows the suit page. The fashion page is not active until the
		// second button is clicked.
		GameHarness.Click(wnd.changeBtn[0]);
		Assert.True(wnd.GetComponentInChildren<SuitWnd>().gameObject.activeSelf);
		Assert.Null(wnd.GetComponentInChildren<FashionWnd>());
		GameHarness.Click(wnd.changeBtn[1]);
		Assert.NotNull(wnd.GetComponentInChildren<FashionWnd>());
	}

	[Fact]
	public void ServerChoiceIsClosedUntilAsked()
	{
		LoginWnd wnd = OpenLogin();
		// Neither the choice panel nor the server list is visible when the login screen first
		// appears.
		Assert.False(wnd.choiceObj.activeSelf || wnd.serverFather.gameObject.activeInHierarchy);
		GameHarness.Click(wnd.choiceBtn.gameObject);
		Assert.True(GameHarness.RunUntil(() => wnd.choiceObj.activeSelf));
	}

	[Fact]
	public void CountryWarFromTheCampOpensOnItsFirstPage()
	{
		GameHarness.EnterCity(55);
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 3 });
		GameHarness.AllSent();
		// The fourth camp activity opens the country war window. AllSent is called just before, so
		// Sent below sees the action this click sends.
		GameHarness.Click(GameCenter.uIMng.GetGui<CampMainWnd>().GetComponentInChildren<CampNewBaseWnd>().activities[3].gameObject);
		CountryFightMainWnd wnd = GameCenter.uIMng.GetGui<CountryFightMainWnd>();
		Assert.True(wnd.toggles[0].value);
		Assert.True(wnd.GetComponentInChildren<CountryBaseWnd>().gameObject.activeSelf);
		// Opening from the camp lands on the first tab and sends action 50.
		Assert.Equal(50u, GameHarness.Sent<pt_action_d002>().action);
	}
}
