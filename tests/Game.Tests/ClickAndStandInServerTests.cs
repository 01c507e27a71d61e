/*
 * Checks that GameHarness.Click yields exactly one feed, and that StandInServer keeps task and
 * name state across accounts. CreateCharacter starts the StandInServer once per class run, points
 * the login hosts at its web port, logs in through the login window and submits the create form;
 * callers then wait for the outcome with RunUntil.
 */
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// A click presses, releases, then clicks; the stand-in server's task list and name check.
/// </summary>
public class ClickAndStandInServerTests
{
	static int webPort;

	/// <summary>Logs in with a new account through the login screen and the stand-in servers and tries to create a character.</summary>
	static void CreateCharacter(string _account, string _name)
	{
		if (webPort == 0)
		{
			webPort = GameHarness.FreePort();
			StandInServer.Start(webPort, GameHarness.FreePort());
		}
		WWW.HostMap["uc.game.example"] = WWW.HostMap["account.example"] = "127.0.0.1:" + webPort;
		GameHarness.Start();
		LoginWnd login = GameCenter.uIMng.GetGui<LoginWnd>();
		// The account is typed only once the selected-server label is filled.
		Assert.True(GameHarness.RunUntil(() => login.curSelectServerLab.text != string.Empty));
		login.passNameTextField.value = _account;
		GameHarness.Click(login.platformLoginBtn);
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<CreateCharWnd>() != null));
		CreateCharWnd create = GameCenter.uIMng.GetGui<CreateCharWnd>();
		create.newNameField.value = _name;
		GameHarness.Click(create.enterBtn);
	}

	[Fact]
	public void ClickPressesAndReleasesSoTheAddExpButtonFeedsOnce()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_item_info_d007 { item_list = { new item_des { id = 601, type = 5015, num = 2, pos = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE, SubGUIType.ENTOURAGE_BRIEF);
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = { new pt_entourage_info_d011 { eType = 93001, eLev = 10, eState = 1 } } });
		EntourageBriefWnd brief = GameCenter.uIMng.GetGui<NewEntourageWnd>().briefWnd;
		GameHarness.Click(brief.addExpBtn.gameObject);
		GameHarness.AllSent();
		// The first click opens the exp panel and the second feeds its first item; the one-second
		// wait gives any repeated feed time to be sent, and exactly one d012 with item 5015 and
		// entourage 93001 must appear.
		GameHarness.Click(brief.addExpBtns[0].gameObject);
		GameHarness.RunUntil(() => false, 1f);
		List<Pt> feeds = GameHarness.AllSent().FindAll(p => p is pt_action_two_int_d012 a && a.action == (uint)EntourageActionType.CLIENT_ADD_ENTOURAGE_EXP);
		Assert.Single(feeds);
		Assert.Equal(new ulong[] { 5015, 93001 }, new[] { ((pt_action_two_int_d012)feeds[0]).data_One, ((pt_action_two_int_d012)feeds[0]).data_Two });
	}

	[Fact]
	public void NewRoleHoldsTheFirstMainTaskAndALevelChangeApplies()
	{
		CreateCharacter("first-task", "任务新手");
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<MainFightWnd>() != null && GameCenter.taskMng.GetMailTaskInfo() != null));
		Assert.Equal("初入王城", GameCenter.taskMng.GetMailTaskInfo().TaskName);
		// Broadcast goes through the server connection rather than Deliver, so RunUntil waits for
		// the exp to land before the level is read.
		StandInServer.Broadcast(new pt_scene_obj_property_c00b { oid = GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID, property_list = {
			new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.Level, data = 5 },
			new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.Exp, data = 30 } } });
		Assert.True(GameHarness.RunUntil(() => GameCenter.mainPlayerMng.MainPlayerInfo.CurExp == 30));
		Assert.Equal(5, GameCenter.mainPlayerMng.MainPlayerInfo.Level);
	}

	[Fact]
	public void TakenNameIsRefusedAsInUse()
	{
		CreateCharacter("same-name-first", "同名者");
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<MainFightWnd>() != null));
		// The second account reuses the first's name, so the refusal message arrives and no main
		// window opens.
		CreateCharacter("same-name-second", "同名者");
		Assert.True(GameHarness.RunUntil(() => GameCenter.messageMng.history.Contains("该名字已被使用")));
		Assert.Null(GameCenter.uIMng.GetGui<MainFightWnd>());
	}
}
