/*
 * Drives the client's task, newbie-guide, map, line, camp, country-war and king-square screens end
 * to end through GameHarness. Each test enters the city, pushes server packets with Deliver, then
 * opens or clicks widgets. It checks both the labels shown and the request packets the client
 * sends back. All state sits in the static GameCenter managers and the UI manager, so every test
 * starts with EnterCity and reads windows back with GetGui after each step. Frames and RunUntil
 * advance the loop where a window opens, closes or moves on by itself, and AllSent is called with
 * its result dropped just before the action whose request Sent then reads.
 */
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// Tasks, the newbie guide, maps and lines, camp, country war and the king square.
/// </summary>
public class TaskAndMapTests
{
	/// <summary>
	/// Builds one task entry for a list, update or accept-response packet with the step fixed at 1,
	/// so only the id and state vary. In these tests state 0 leads to an accept request and state 2
	/// to a finish request. Task 1 in state 1 or 2 starts a newbie guide.
	/// </summary>
	static task_list_info Task(uint _id, int _state) { return new task_list_info { taskid = _id, taskstep = 1, state = _state }; }

	[Fact]
	public void TaskPanelListsTasksAndAcceptsAndSubmits()
	{
		GameHarness.EnterCity();
		// Task 1 is listed alongside the tested tasks. Rows are then found by their label text and
		// not by index, so the panel's ordering is not asserted here.
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { Task(1, 1), Task(110001, 0), Task(110002, 1) } });
		GameCenter.uIMng.SwitchToUI(GUIType.TASK);
		TaskTeamWnd wnd = GameCenter.uIMng.GetGui<TaskTeamWnd>();
		List<string> names = wnd.taskList.ConvertAll(t => t.GetComponent<TaskListSingle>().taskName.text);
		Assert.Contains("[b]寻找失落的信件", names);
		Assert.Contains("[b]清剿荒野狼群", names);
		// Result dropped on purpose, just before the click whose accept request is read next.
		GameHarness.AllSent();
		GameHarness.Click(wnd.taskList[names.IndexOf("[b]寻找失落的信件")]);
		// Five frames pass after each click before the sent request is read.
		GameHarness.Frames(5);
		Assert.Equal(110001u, GameHarness.Sent<pt_accept_task_d015>().taskid);
		// Task 110002 moves from state 1 to 2 before the second click, which is then expected to
		// send a finish rather than an accept request.
		GameHarness.Deliver(new pt_update_task_d014 { tasks = { Task(110002, 2) } });
		GameHarness.Click(wnd.taskList[names.IndexOf("[b]清剿荒野狼群")]);
		GameHarness.Frames(5);
		Assert.Equal(110002u, GameHarness.Sent<pt_finish_task_d016>().taskid);
	}

	[Fact]
	public void NpcDialogueListsItsTasksToAcceptAndSubmit()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { Task(1, 1), Task(110001, 0), Task(110002, 1) } });
		GameHarness.Deliver(new pt_update_task_d014 { tasks = { Task(110002, 2) } });
		// The target is set to NPC 110001 before the dialogue opens, and the name asserted below
		// comes from that NPC.
		GameCenter.curMainPlayer.CurTarget = GameStageUtility.GetNPC(GameCenter.curGameStage, 110001);
		GameCenter.uIMng.SwitchToUI(GUIType.NPCDIALOGUE);
		NpcWnd npc = GameCenter.uIMng.GetGui<NPCDialogueWnd>().npcWnd;
		Assert.Equal("老村长", npc.npcName.text);
		// The submittable 110002 (state 2) is expected ahead of the acceptable 110001 (state 0).
		// The range [0..2] compares only the first two items, so more may follow. The clicks below
		// rely on this order: item 1 accepts and item 0 submits.
		Assert.Equal(new[] { "[b]清剿荒野狼群", "[b]寻找失落的信件" }, System.Array.ConvertAll(npc.taskItems, i => i.taskName.text)[0..2]);
		GameHarness.AllSent();
		GameHarness.Click(npc.taskItems[1].gameObject);
		Assert.Equal(110001u, GameHarness.Sent<pt_accept_task_d015>().taskid);
		GameHarness.Click(npc.taskItems[0].gameObject);
		Assert.Equal(110002u, GameHarness.Sent<pt_finish_task_d016>().taskid);
	}

	[Fact]
	public void NewbieGuidePointsAtWidgetAndClicksItThenGoesOn()
	{
		GameHarness.EnterCity();
		// Task 1 goes from state 0 to 1 through an update, after which guide instance 110001 is
		// expected. The later guide test moves it to state 2 instead and gets 113001.
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { Task(1, 0) } });
		GameHarness.Deliver(new pt_update_task_d014 { tasks = { Task(1, 1) } });
		NewBieWnd wnd = GameCenter.uIMng.GetGui<NewBieWnd>();
		Assert.Equal(110001, GameCenter.newbieGuideMng.CurGuildInstanceID);
		// Two frames let the guide lay out its text and target before they are read.
		GameHarness.Frames(2);
		Assert.Equal("点击这里查看任务", wnd.arrowAndText.showText.text);
		Assert.True(wnd.arrowAndText.gameObject.activeSelf && wnd.rect.gameObject.activeSelf);
		// Compared in world position: the click mask is expected to sit exactly over the task
		// bar's task button.
		Assert.Equal(GameCenter.uIMng.GetGui<TaskTeamWnd>().taskBtn.transform.position, wnd.clickObj.transform.position);
		// The mask is clicked rather than the button, yet TaskMainWnd is expected to open, so the
		// guide passes the click on to the widget under it.
		GameHarness.Click(wnd.clickObj);
		Assert.NotNull(GameCenter.uIMng.GetGui<TaskMainWnd>());
		GameHarness.Frames(2);
		// The second step moves on to the bag button after two more frames.
		Assert.Equal("再点这里打开背包", wnd.arrowAndText.showText.text);
		Assert.Equal(GameCenter.uIMng.GetGui<MainFightWnd>().bagBut.transform.position, wnd.clickObj.transform.position);
		GameHarness.Click(wnd.clickObj);
		Assert.NotNull(GameCenter.uIMng.GetGui<BackPackWnd>());
		// After the last step the guide id drops to 0 and the lock overlay hides.
		Assert.Equal(0, GameCenter.newbieGuideMng.CurGuildInstanceID);
		Assert.False(wnd.lockObj.activeSelf);
	}

	[Fact]
	public void WorldMapShowsSpotsAndFliesToAnUnlockedOne()
	{
		// Level 30 is passed, as in the locked-spot test. With it, spot 1 is expected to fly while
		// spot 2 reports it is locked.
		GameHarness.EnterCity(30);
		GameCenter.uIMng.SwitchToUI(GUIType.LARGEMAP);
		WorldMapWnd map = GameCenter.uIMng.GetGui<LargeMapWnd>().GetComponentInChildren<WorldMapWnd>();
		Assert.Equal("主城", map.mapSpots[0].mapSpotName.text);
		Assert.Equal("落日平原", map.mapSpots[1].mapSpotName.text);
		// nowPos marks spot 0, the map the player stands on after entering the city.
		Assert.True(map.mapSpots[0].nowPos.activeSelf);
		GameHarness.Click(map.mapSpots[1].tagetBut);
		// The last message in the history is the confirm prompt with its 500 gold cost. Only
		// pressing OK on MessageWnd afterwards sends the request.
		Assert.Equal("是否花费500金币传送到落日平原？", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		// Expected action 1490 with data 2 after choosing spot 1, and the large map closes once
		// the request is sent.
		pt_action_int_d003 fly = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1490, (int)fly.action);
		Assert.Equal(2ul, fly.data);
		Assert.Null(GameCenter.uIMng.GetGui<LargeMapWnd>());
	}

	[Fact]
	public void LockedMapSpotSaysItIsNotUnlocked()
	{
		GameHarness.EnterCity(30);
		GameCenter.uIMng.SwitchToUI(GUIType.LARGEMAP);
		WorldMapWnd map = GameCenter.uIMng.GetGui<LargeMapWnd>().GetComponentInChildren<WorldMapWnd>();
		// Result dropped so the AllSent call after the click can be searched for action-int
		// requests.
		GameHarness.AllSent();
		GameHarness.Click(map.mapSpots[2].tagetBut);
		Assert.Equal("该地图尚未解锁", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		// Empty result: the locked spot only shows the message and sends no action-int request.
		Assert.Empty(GameHarness.AllSent().FindAll(p => p is pt_action_int_d003));
	}

	[Fact]
	public void ChangeLineListsLinesAndRequestsOneThenReturnCityCountsDown()
	{
		GameHarness.EnterCity();
		// Opening straight to the CHANGELINE sub-window sends action 1201 at once, before any line
		// data has arrived.
		GameCenter.uIMng.SwitchToUI(GUIType.LARGEMAP, SubGUIType.CHANGELINE);
		Assert.Equal(1201, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_scene_branching_info_d145 { scene_branching_info = { new scene_branching_info { branching_id = 2, people_number = 35 }, new scene_branching_info { branching_id = 1, people_number = 9999 } } });
		ChangeLineWnd wnd = GameCenter.uIMng.GetGui<LargeMapWnd>().GetComponentInChildren<ChangeLineWnd>();
		ChangeLineUI[] rows = wnd.grid.GetComponentsInChildren<ChangeLineUI>();
		Assert.Equal(new[] { "[b]1", "[b]2" }, System.Array.ConvertAll(rows, r => r.line.text));
		Assert.Equal("[b]35", rows[1].peopleNum.text);
		// Selecting a row and then pressing sure sends action 1202 with the row's line number, 2
		// here.
		GameHarness.Click(rows[1].lineObj);
		GameHarness.Click(wnd.sureBtn);
		pt_action_int_d003 pt = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(1202, (int)pt.action);
		Assert.Equal(2ul, pt.data);

		GameCenter.uIMng.SwitchToUI(GUIType.RETURNCITY);
		// 200 frames let the return-city countdown run out. The window must be gone and a
		// scene-load request must have been sent.
		GameHarness.Frames(200);
		Assert.Null(GameCenter.uIMng.GetGui<ReturnCityWnd>());
		GameHarness.Sent<pt_scene_load_d144>();
	}

	[Fact]
	public void CountDownAndKillStreakShowAndCloseThemselves()
	{
		GameHarness.EnterCity();
		// start_time 2 is shown as "[b]2". Both this window and the kill-streak window must have
		// closed on their own after the 100 frames below.
		GameHarness.Deliver(new pt_arena_start_time_d230 { start_time = 2 });
		Assert.Equal("[b]2", GameCenter.uIMng.GetGui<CountDownWnd>().countdown.text);
		GameCenter.uIMng.SwitchToUI(GUIType.BATTLEFKILL);
		// The kill-streak window is opened first. The report's curcontinuekill of 5 is then shown
		// as a plain "5" without the bold prefix.
		GameHarness.Deliver(new pt_ret_war_report_e120 { id = 1, curcontinuekill = 5 });
		Assert.Equal("5", GameCenter.uIMng.GetGui<ContinueKillWnd>().continueKill.text);
		GameHarness.Frames(100);
		Assert.Null(GameCenter.uIMng.GetGui<CountDownWnd>());
		Assert.Null(GameCenter.uIMng.GetGui<ContinueKillWnd>());
	}

	[Fact]
	public void ChoosingACampJoinsAndOpensTheCampMain()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CAMPJOIN);
		CampSelectWnd select = GameCenter.uIMng.GetGui<CampSelectWnd>();
		Assert.Equal("[b]三联：东方三城的盟约", select.tripeDes.text);
		Assert.Equal("[b]联盟：守护西境的骑士们", select.unionDes.text);
		// The clickable area is found by child name. Choosing it sends JOINCAMP with data 3, and
		// the join reply with campid 3 closes the selection and opens the camp main window.
		GameHarness.Click(select.transform.Find("ClickTripe").gameObject);
		pt_action_int_d003 join = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal((int)CampAction.JOINCAMP, (int)join.action);
		Assert.Equal(3ul, join.data);
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 3 });
		Assert.Null(GameCenter.uIMng.GetGui<CampSelectWnd>());
		CampNewBaseWnd camp = GameCenter.uIMng.GetGui<CampMainWnd>().GetComponentInChildren<CampNewBaseWnd>();
		// Name and rank labels of the test character. tripeObj is shown for camp 3, matching the
		// ClickTripe choice.
		Assert.Equal("[b]测试者", camp.nameLab.text);
		Assert.Equal("[b]新兵", camp.militaryNameLab.text);
		Assert.True(camp.tripeObj.activeSelf);
		CampMainWnd main = GameCenter.uIMng.GetGui<CampMainWnd>();
		GameHarness.AllSent();
		// The first tab is switched off before the second is switched on. Turning on the congress
		// tab is expected to send the CONGRESS action.
		main.toggles[0].value = false;
		main.toggles[1].value = true;
		Assert.Equal((int)CampAction.CONGRESS, (int)GameHarness.Sent<pt_action_d002>().action);
		// Rows follow the packet order (rank 1, then 2). Voting on rows[1] sends its uid, 9, as
		// the data.
		GameHarness.Deliver(new pt_camp_vote_data_d21a { can_vote = 1, campvotes = { new camp_vote_list { uid = 7, name = "铁壁", rank = 1, vote_num = 12 }, new camp_vote_list { uid = 9, name = "银弓", rank = 2, vote_num = 8 } } });
		CampCongressItem[] rows = main.GetComponentInChildren<CampCongressWnd>().uiFather.GetComponentsInChildren<CampCongressItem>();
		Assert.Equal(new[] { "[b]铁壁", "[b]银弓" }, System.Array.ConvertAll(rows, r => r.nameLab.text));
		GameHarness.Click(rows[1].voteBtn.gameObject);
		Assert.Equal(9ul, GameHarness.Sent<pt_action_int_d003>().data);
	}

	[Fact]
	public void MilitaryListsTheCampRanksAndMarksLockedOnes()
	{
		GameHarness.EnterCity();
		// Camp 3 is joined before the military window opens. Two ranks are listed, and only the
		// first shows its icon.
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 3 });
		GameCenter.uIMng.SwitchToUI(GUIType.MILITARY);
		MilitaryBaseWnd wnd = GameCenter.uIMng.GetGui<MilitaryMainWnd>().GetComponentInChildren<MilitaryBaseWnd>();
		MilitarySingle[] rows = wnd.militaryFather.GetComponentsInChildren<MilitarySingle>();
		Assert.Equal(new[] { "[b]新兵", "[b]士官" }, System.Array.ConvertAll(rows, r => r.nameLab.text));
		Assert.True(rows[0].icon.activeSelf);
		// Clicking the second rank shows notUnLock.
		GameHarness.Click(rows[1].gameObject);
		Assert.True(wnd.notUnLock.activeSelf);
	}

	[Fact]
	public void CountryWarBaseShowsBothCampsHonour()
	{
		GameHarness.EnterCity();
		// Camp 2 this time. Opening the base tab sends action 50 after the dropped AllSent.
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 2 });
		GameHarness.AllSent();
		GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND, SubGUIType.COUNTRYFIGHTBASE);
		Assert.Equal(50, (int)GameHarness.Sent<pt_action_d002>().action);
		// camp3_honor 120 lands on tripeNum and camp2_honor 80 on unionNum, the same
		// camp-3-to-tripe link the join test shows. firstObj is expected to be shown for this
		// packet.
		GameHarness.Deliver(new pt_national_war_data_d237 { stat = 1, camp2_honor = 80, camp3_honor = 120, time = 3600 });
		CountryBaseWnd wnd = GameCenter.uIMng.GetGui<CountryFightMainWnd>().GetComponentInChildren<CountryBaseWnd>();
		Assert.True(wnd.firstObj.activeSelf);
		Assert.Equal("[b]120", wnd.tripeNum.text);
		Assert.Equal("[b]80", wnd.unionNum.text);
		CountryFightMainWnd main = GameCenter.uIMng.GetGui<CountryFightMainWnd>();
		main.toggles[0].value = false;
		main.toggles[1].value = true;
		// Each record moves its winner's object to x -125. Record 0 (win_camp 3) moves tripeObj,
		// and record 1 (win_camp 2) moves unionObj.
		GameHarness.Deliver(new pt_national_war_record_d238 { war_records = { new national_war_record { time = 1700000000, win_camp = 3 }, new national_war_record { time = 1700600000, win_camp = 2 } } });
		CountryRecordItem[] rows = main.GetComponentInChildren<CountryRecordWnd>().uiFather.GetComponentsInChildren<CountryRecordItem>();
		Assert.Equal(2, rows.Length);
		Assert.Equal(-125f, rows[0].tripeObj.transform.localPosition.x);
		Assert.Equal(-125f, rows[1].unionObj.transform.localPosition.x);
		GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYENTOURAGEWND);
		// Two entourage scrolls: the first, at 3 of 10, shows "[b]3/10", and the second, full with
		// stat 1, shows hasCalled. No bag items were delivered, and the donate click is expected
		// to end in the shortage message.
		GameHarness.Deliver(new pt_national_war_scrolls_d23a { present_scrolls = { new present_entourage_scrolls { id = 110001, num = 3, max_num = 10 }, new present_entourage_scrolls { id = 110002, num = 10, max_num = 10, stat = 1 } } });
		CountryEnItem[] hires = GameCenter.uIMng.GetGui<CountryEntourageWnd>().uiFather.GetComponentsInChildren<CountryEnItem>();
		Assert.Equal(new[] { "[b]王城卫士", "[b]皇家弓手" }, System.Array.ConvertAll(hires, h => h.nameLab.text));
		Assert.Equal("[b]3/10", hires[0].sliderNum.text);
		Assert.True(hires[1].hasCalled.activeSelf);
		GameHarness.Click(hires[0].donateBtn.gameObject);
		Assert.Equal("募兵令不足", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}

	[Fact]
	public void KingSquareOffersTheWayAndKeepsTheScore()
	{
		// Level 45 is passed. goBtn and isWaring are both expected without any score packet.
		GameHarness.EnterCity(45);
		GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND, SubGUIType.KINGSQUAREWAR);
		KingSquareWnd wnd = GameCenter.uIMng.GetGui<CountryFightMainWnd>().GetComponentInChildren<KingSquareWnd>();
		Assert.True(wnd.goBtn.gameObject.activeSelf);
		Assert.True(wnd.isWaring.activeSelf);
		// The trip score is kept on kingSquareMng, where it can be read without the window.
		GameHarness.Deliver(new pt_king_square_score_d60c { trip = 300, alliance = 250 });
		Assert.Equal(300, GameCenter.kingSquareMng.Trip);
		GameHarness.Click(wnd.goBtn.gameObject);
		// Twenty frames after the go click, the country-fight window must have closed.
		GameHarness.Frames(20);
		Assert.Null(GameCenter.uIMng.GetGui<CountryFightMainWnd>());
	}

	[Fact]
	public void PostRewardTenCountShowsRoundsAndClaimsTheReward()
	{
		// Level 5 is passed, with task 110003 in state 1 and loop 4.
		GameHarness.EnterCity(5);
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { Task(110003, 1) } });
		GameHarness.Deliver(new pt_wanted_task_d132 { wanted_task_loop = 4 });
		GameCenter.uIMng.SwitchToUI(GUIType.POSTREWARD);
		TenCountTask ten = GameCenter.uIMng.GetGui<PostRewardWnd>().tenCountTask;
		// Loop 4 shows "[b]3/10" and later loop 11 shows "[b]10/10", one less than the loop value
		// both times. The claim button stays hidden until the count is full.
		Assert.Equal("[b]1000", ten.coin.text);
		Assert.Equal("[b]3/10", ten.taskCount.text);
		Assert.False(ten.getTenCountBtn.gameObject.activeSelf);
		GameHarness.Click(ten.finishAllBtn.gameObject);
		// The finish-all click only raises its diamond prompt and gets no answer here. The count
		// moves only because the new loop packet arrives.
		Assert.Equal("确定花费140钻石一键完成剩余的环任务吗？", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		GameHarness.Deliver(new pt_wanted_task_d132 { wanted_task_loop = 11 });
		Assert.Equal("[b]10/10", ten.taskCount.text);
		GameHarness.AllSent();
		GameHarness.Click(ten.getTenCountBtn.gameObject);
		// Claiming sends action 1092. The success reply with success_action 3 switches the panel
		// from haveObj to noneObj.
		Assert.Equal(1092, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_task_rewards_succeed_d133 { get_success_list = { new pt_task_rewards_succeed_d133__get_success_list { success_action = 3 } } });
		Assert.True(ten.noneObj.activeSelf);
		Assert.False(ten.haveObj.activeSelf);
	}

	[Fact]
	public void TargetHeadFollowsTheTargetAndHpWarningShowsOutsideTheCity()
	{
		GameHarness.EnterCity();
		// The head window follows CurTarget. For NPC 110001 it shows the name, full 100/100 health
		// and no guild-invite button.
		GameCenter.curMainPlayer.CurTarget = GameStageUtility.GetNPC(GameCenter.curGameStage, 110001);
		MonsterHeadWnd head = GameCenter.uIMng.GetGui<MonsterHeadWnd>();
		Assert.False(head.guildeInvite.gameObject.activeSelf);
		Assert.Equal("[b]老村长", head.CurTargetName.text);
		Assert.Equal("100/100", head.HpLable.text);
		// Monster 7001 is added with 30 of 100 health, then made the target, and must show
		// "30/100".
		GameHarness.Deliver(new pt_scene_add_monster_c006 { monster_list = { new scene_monster { mid = 7001, type = 110001, hp = 30, max_hp = 100, x = 40, z = 60 } } });
		// Looked up by ObjectType.MOB with the monster's mid 7001 and cast to SmartActor.
		GameCenter.curMainPlayer.CurTarget = GameCenter.curGameStage.GetObject(ObjectType.MOB, 7001) as SmartActor;
		Assert.Equal("[b]王城卫士", head.CurTargetName.text);
		Assert.Equal("30/100", head.HpLable.text);
		// The close button clears the target as well as closing the head window.
		GameHarness.Click(head.closeBtn);
		Assert.Null(GameCenter.curMainPlayer.CurTarget);
		Assert.False(head.IsOpen);

		// Loading scene 1002 and then setting actor 1001's CurHP to 100 is expected to show the
		// health warning on CharacterWnd. The test name places this outside the city.
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 1002, x = 10, z = 10 });
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.CurHP, data = 100 } } });
		HpWarning warning = GameCenter.uIMng.GetGui<CharacterWnd>().GetComponentInChildren<HpWarning>();
		Assert.True(warning.hp.activeSelf);
	}

	[Fact]
	public void CampHonourTabShowsTheActivityOrTheWinner()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 3 });
		CampMainWnd main = GameCenter.uIMng.GetGui<CampMainWnd>();
		GameHarness.AllSent();
		GameHarness.Click(main.toggles[2].gameObject);
		Assert.Equal(29, (int)GameHarness.Sent<pt_action_d002>().action);
		CampHonorFightWnd honour = main.GetComponentInChildren<CampHonorFightWnd>();
		GameHarness.Deliver(new pt_camp_activity_d221 { win_camp = 2 });
		Assert.True(honour.waitingObj.activeSelf && honour.tripeWin.activeSelf);
		Assert.False(honour.unionWin.activeSelf);
		GameHarness.Deliver(new pt_camp_activity_d221 { win_camp = 0, time_len = 600 });
		Assert.True(honour.activityObj.activeSelf);
		Assert.False(honour.waitingObj.activeSelf);
		GameHarness.Deliver(new pt_camp_activity_d221 { win_camp = 0, time_len = 0 });
		Assert.False(honour.activityObj.activeSelf);
	}

	[Fact]
	public void CountryWarSceneShowsItsTopBarWithBuffsAndBosses()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 3 });
		// After joining camp 3, scene 11001 is loaded. RunUntil waits for the top bar rather than
		// a fixed frame count, and action 53 must be among the requests sent on the way.
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 11001, x = 10, z = 10 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<CountryTopWnd>() != null));
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_d002 a && a.action == 53);
		CountryTopWnd top = GameCenter.uIMng.GetGui<CountryTopWnd>();
		// hp_rate 45 gives "[b]45%" and a slider of 45/100 = 0.45, compared to three decimal
		// places. def_buff_num 1 is shown on unionBuffNum while tripeBuffNum reads 3.
		GameHarness.Deliver(new pt_national_war_show_info_d23d { def_buff_num = 1, hp_rate = 45, time = 300 });
		Assert.Equal("[b]45%", top.sliderNum.text);
		Assert.Equal(("[b]3", "[b]1"), (top.tripeBuffNum.text, top.unionBuffNum.text));
		Assert.Equal(0.45f, top.slider.value, 3);
		// A boss entry for 110002 with stat 0 shows guideObj and sets deadObj on monsters[1]. Both
		// monster names are still listed.
		GameHarness.Deliver(new pt_national_war_tips_d23e { bosslist = { new boss_info { boss_id = 110002, stat = 0 } } });
		Assert.True(top.guideObj.activeSelf);
		Assert.Equal(new[] { "要塞统领", "城门守将" }, new[] { top.monsters[0].nameLab.text, top.monsters[1].nameLab.text });
		Assert.True(top.monsters[1].deadObj.activeSelf);
		// Going back to scene 1001 must close the top bar again.
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 1001, x = 10, z = 10 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<CountryTopWnd>() == null));
	}

	[Fact]
	public void KingSquareSceneKeepsTheScoreBarAndCampShowsEscortCount()
	{
		GameHarness.EnterCity(45);
		// At level 45, scene 1003 opens KingScoreTopWnd and sends action 1440.
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 1003, x = 10, z = 10 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<KingScoreTopWnd>() != null));
		Assert.Equal(1440, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_king_square_score_d60c { trip = 300, alliance = 250 });
		KingScoreTopWnd bar = GameCenter.uIMng.GetGui<KingScoreTopWnd>();
		// Scores are shown as plain numbers, without the bold prefix.
		Assert.Equal(new[] { "300", "250" }, new[] { bar.tripLab.text, bar.allianceLab.text });
		GameHarness.Click(bar.openBtn);
		// The bar's open button opens the country-fight window on its king-square tab.
		Assert.NotNull(GameCenter.uIMng.GetGui<CountryFightMainWnd>().GetComponentInChildren<KingSquareWnd>());

		// Escort progress for two ids is delivered before the camp join. Afterwards the first camp
		// activity row's times label is expected to read "[b][b]2/3".
		GameHarness.Deliver(new pt_dart_info_d60d { darts = { new dart_process { id = 110001, process = 1 }, new dart_process { id = 110002, process = 3 } } });
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 3 });
		CampNewBaseWnd camp = GameCenter.uIMng.GetGui<CampMainWnd>().GetComponentInChildren<CampNewBaseWnd>();
		Assert.Equal("[b][b]2/3", camp.activities[0].times.text);
	}

	[Fact]
	public void MapsMarkActorsAndTeamMatesAndListNpcsToWalkTo()
	{
		GameHarness.EnterCity();
		// The monster stands at x 40, z 60 and the player 2002 at x 30, z 20. The team holds 1001
		// and 2002.
		GameHarness.Deliver(new pt_scene_add_monster_c006 { monster_list = { new scene_monster { mid = 7001, type = 110001, hp = 100, max_hp = 100, x = 40, z = 60 } } });
		GameHarness.Deliver(new pt_scene_add_ply_c005 { ply_list = { new scene_ply { pid = 2002, name = "队友", camp = 1, x = 30, z = 20 } } });
		GameHarness.Deliver(new pt_team_info_d1a1 { leader_id = 1001, team_member_list = { new team_member_list { uid = 1001 }, new team_member_list { uid = 2002 } } });
		LittleMapWnd little = GameCenter.uIMng.GetGui<LittleMapWnd>();
		// Markers are found by the name "point" plus the object id, and RunUntil waits for the
		// teammate's marker to appear.
		Assert.True(GameHarness.RunUntil(() => little.pointRoot.transform.Find("point2002") != null));
		// Worked example: the monster at x 40, z 60 is expected at (2, 3, 0), a twentieth of each,
		// with world z placed on the map's y.
		Assert.Equal(new Vector3(2f, 3f, 0f), little.pointRoot.transform.Find("point7001").localPosition);

		GameHarness.Click(little.largeMapBtn);
		LargeMapWnd map = GameCenter.uIMng.GetGui<LargeMapWnd>();
		LargeMapRightUI[] npcs = map.rightList.GetComponentsInChildren<LargeMapRightUI>();
		Assert.Equal("[b]老村长", npcs[0].npcName.text);
		// The little map holds exactly two more actor markers than the large map has NPC rows.
		Assert.Equal(npcs.Length, little.pointRoot.GetComponentsInChildren<SmartActorMapPoint>().Length - 2);
		GameHarness.Frames(1);
		// One frame later the teammate marker on the large map sits at (30, 20, 0), the raw world
		// x and z.
		Assert.Equal(new Vector3(30f, 20f, 0f), map.teamRoot.GetComponentInChildren<TeamMateMapPoint>().transform.localPosition);
		// Clicking an NPC row closes the map and puts the player into TASK_PATH_FIND.
		GameHarness.Click(npcs[0].gameObject);
		Assert.Null(GameCenter.uIMng.GetGui<LargeMapWnd>());
		Assert.Equal(MainPlayer.EventType.TASK_PATH_FIND, GameCenter.curMainPlayer.CurFSMState);
	}

	[Fact]
	public void CityExpPanelCyclesScrollsAndStartsTheHangUp()
	{
		GameHarness.EnterCity();
		CityExpUI exp = GameCenter.uIMng.GetGui<CityExpWnd>().cityExpUI;
		// With no scrolls in the bag, the panel shows openObj and noItemObj.
		Assert.True(exp.openObj.activeSelf && exp.noItemObj.activeSelf);
		// Two scroll types arrive, 70007 (2 of them) and 70008 (1). The first is shown with 500
		// and a maximum of 5. changeItem then cycles to the other scroll, shown with 1200.
		GameHarness.Deliver(new pt_item_info_d007 { bag_lev = 1, item_list = { new item_des { id = 11001, type = 70007, num = 2, pos = 1 }, new item_des { id = 11002, type = 70008, num = 1, pos = 2 } } });
		Assert.Equal("500", exp.itemExp.text);
		Assert.Equal("5", exp.curUseMaxCount.text);
		GameHarness.Click(exp.changeItem.gameObject);
		Assert.Equal("1200", exp.itemExp.text);
		GameHarness.AllSent();
		GameHarness.Click(exp.useItemBtn.gameObject);
		// Using the scroll sends action 1278 with 70008, the type currently selected. Afterwards
		// the remaining count reads 10 and changeItem is disabled.
		pt_action_int_d003 start = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal((1278, 70008UL), ((int)start.action, start.data));
		Assert.Equal("10", exp.remainAddExpCountLabel.text);
		Assert.False(exp.changeItem.isEnabled);
	}

	[Fact]
	public void AcceptedEscortFollowsTheTruckAndTheDartButtonStopsAndResumesIt()
	{
		GameHarness.EnterCity();
		// Escort task 111001 is listed in state 0. The accept response moving it to state 1 must
		// send action 1450, post the escort message and show the dart button and protect object.
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { Task(1, 1), Task(111001, 0) } });
		MainFightWnd main = GameCenter.uIMng.GetGui<MainFightWnd>();
		GameHarness.AllSent();
		GameHarness.Deliver(new pt_accept_task_response_d018 { tasks = { Task(111001, 1) } });
		Assert.Equal(1450, (int)GameHarness.Sent<pt_action_d002>().action);
		Assert.Equal("开始护送镖车，请跟随镖车前往目的地", GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
		Assert.True(main.dart.gameObject.activeSelf && main.dartProtectObj.activeSelf);
		Assert.Equal(MainPlayer.EventType.ALONGDARK, GameCenter.curMainPlayer.CurFSMState);
		// The first dart click shows dartStayObj and hides dartProtectObj. The second click
		// returns the player to the ALONGDARK state.
		GameHarness.Click(main.dart.gameObject);
		Assert.True(main.dartStayObj.activeSelf && !main.dartProtectObj.activeSelf);
		GameHarness.Click(main.dart.gameObject);
		Assert.Equal(MainPlayer.EventType.ALONGDARK, GameCenter.curMainPlayer.CurFSMState);
	}

	[Fact]
	public void TeamTabJoinsANearTeamThenListsTheMatesAndLeaves()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.TASK);
		TaskTeamWnd wnd = GameCenter.uIMng.GetGui<TaskTeamWnd>();
		// Tab 1, then teamBtn, then joinTeamBtn: the last click sends action 1133 and opens
		// QuickTeamWnd.
		GameHarness.Click(wnd.toggles[1].gameObject);
		GameHarness.Click(wnd.teamBtn);
		GameHarness.AllSent();
		GameHarness.Click(wnd.joinTeamBtn);
		Assert.Equal(1133, (int)GameHarness.Sent<pt_action_d002>().action);
		QuickTeamWnd quick = GameCenter.uIMng.GetGui<QuickTeamWnd>();
		GameHarness.Deliver(new pt_near_team_list_d1a2 { team_info = {
			new team_info { tid = 1, leader_id = 2002, max_plys = 5, fighting = 900, members = { new member_info { id = 2002, lev = 31, name = "甲" } } },
			new team_info { tid = 2, leader_id = 3003, max_plys = 5, fighting = 1500, members = { new member_info { id = 3003, lev = 40, name = "乙" }, new member_info { id = 4004, lev = 35, name = "丙" } } } } });
		// Each label reads name, "Lv" plus level, members/max, then fighting, separated by two
		// spaces. For example, team 2 has 乙 at level 40 with 2 of 5 members and 1500. The third
		// join button stays hidden because only two teams arrived.
		Assert.Equal(new[] { "甲 Lv31  1/5  900", "乙 Lv40  2/5  1500" }, new[] { quick.teamLabs[0].text, quick.teamLabs[1].text });
		Assert.False(quick.joinBtns[2].activeSelf);
		// Joining through the second button sends action 1131 with that team's leader id, 3003.
		GameHarness.Click(quick.joinBtns[1]);
		pt_action_int_d003 join = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal((1131, 3003UL), ((int)join.action, join.data));
		GameHarness.Deliver(new pt_team_info_d1a1 { leader_id = 3003, team_member_list = { new team_member_list { uid = 3003, name = "乙", lev = 40 }, new team_member_list { uid = 1001, name = "我", lev = 30 } } });
		// Only active member rows are compared, in packet order.
		Assert.Equal(new[] { "乙", "我" }, wnd.teamMemberList.FindAll(m => m.gameObject.activeSelf).ConvertAll(m => m.nameLabel.text));
		GameHarness.Click(wnd.teamMemberList[1].gameObject);
		TeamMateWnd mates = GameCenter.uIMng.GetGui<TeamMateWnd>();
		// For a two-member team, row 0 carries the leader sign, row 1 is shown and row 2 is
		// hidden. The leave button sends action 1132.
		Assert.True(mates.members[0].leaderSign.activeSelf && mates.members[1].gameObject.activeSelf && !mates.members[2].gameObject.activeSelf);
		GameHarness.Click(mates.leaveBtn);
		Assert.Equal(1132, (int)GameHarness.Sent<pt_action_d002>().action);
	}

	[Fact]
	public void TopPkMatchOpensItsReadyCheckToReadyOrCancel()
	{
		GameHarness.EnterCity();
		// Starting a match (sort 3) sets isMatchToppk. The match success clears it and opens the
		// ready check.
		GameHarness.Deliver(new pt_start_match_d217 { sort = 3 });
		Assert.True(GameCenter.toppkMng.isMatchToppk);
		GameHarness.Deliver(new pt_match_succ_d218 { sort = 3 });
		ToppkSureWnd sure = GameCenter.uIMng.GetGui<ToppkSureWnd>();
		Assert.False(GameCenter.toppkMng.isMatchToppk);
		GameHarness.AllSent();
		// Ready sends action 1185. Quit sends 1184 and closes the window.
		GameHarness.Click(sure.sureBtn);
		Assert.Equal(1185, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Click(sure.quitBtn);
		Assert.Equal(1184, (int)GameHarness.Sent<pt_action_d002>().action);
		Assert.False(sure.IsOpen);
	}

	[Fact]
	public void TaskTabClickedAgainOpensTaskMainToSubmitGiveUpAndTrace()
	{
		GameHarness.EnterCity();
		// All three tasks are in state 1. After tab 0 is clicked, taskBtn opens TaskMainWnd with
		// the rows in packet order.
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { Task(1, 1), Task(110002, 1), Task(121001, 1) } });
		TaskTeamWnd bar = GameCenter.uIMng.GetGui<TaskTeamWnd>();
		GameHarness.Click(bar.toggles[0].gameObject);
		GameHarness.Click(bar.taskBtn);
		TaskMainWnd wnd = GameCenter.uIMng.GetGui<TaskMainWnd>();
		Assert.Equal(new[] { "[b]初入王城", "[b]清剿荒野狼群", "[b]试炼之路" }, wnd.rows.ConvertAll(r => r.taskName.text));
		// Rewards for 110002 step 1 arrive before its move to state 2. Clicking row 1 then shows
		// the submittable description and the reward grid in packet order, 10002 then 10001.
		GameHarness.Deliver(new pt_task_rewards_info_d165 { task_id = 110002, task_step = 1, rewards = { new item_list { item_id = 10002, item_num = 5 }, new item_list { item_id = 10001, item_num = 1 } } });
		GameHarness.Deliver(new pt_update_task_d014 { tasks = { Task(110002, 2) } });
		GameHarness.Click(wnd.rows[1].gameObject);
		Assert.Equal("[53E238]可提交[-]", wnd.curTaskUI.taskDes.text);
		Assert.Equal((10002, 10001), (wnd.rewardItems.girdDic[0].EQInfo.EID, wnd.rewardItems.girdDic[1].EQInfo.EID));
		GameHarness.AllSent();
		GameHarness.Click(wnd.submitBtn.gameObject);
		Assert.Equal(110002u, GameHarness.Sent<pt_finish_task_d016>().taskid);
		GameHarness.Click(wnd.giveUpBtn);
		// Giving up uses the two-int packet, with action 1217 and the task id in data_One.
		pt_action_two_int_d012 giveUp = GameHarness.Sent<pt_action_two_int_d012>();
		Assert.Equal((1217, 110002UL), ((int)giveUp.action, giveUp.data_One));
		// The go button closes the window and starts TASK_PATH_FIND.
		GameHarness.Click(wnd.goBtn);
		Assert.Null(GameCenter.uIMng.GetGui<TaskMainWnd>());
		Assert.Equal(MainPlayer.EventType.TASK_PATH_FIND, GameCenter.curMainPlayer.CurFSMState);
	}

	[Fact]
	public void GuideStepsPlaceTheArrowTheTextTipAndTheArrowWithTextBesideTheirWidgets()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { Task(1, 0) } });
		// Task 1 in state 2 starts guide 113001, whose three steps use the arrow-only, text-only
		// and arrow-with-text pieces in turn.
		GameHarness.Deliver(new pt_update_task_d014 { tasks = { Task(1, 2) } });
		NewBieWnd wnd = GameCenter.uIMng.GetGui<NewBieWnd>();
		Assert.Equal(113001, GameCenter.newbieGuideMng.CurGuildInstanceID);
		GameObject row = GameCenter.uIMng.GetGui<TaskTeamWnd>().taskList[0];
		Assert.Equal(row.transform.position, wnd.clickObj.transform.position);
		Vector3 at = wnd.clickObj.transform.localPosition;
		Assert.True(wnd.onlyArrow.gameObject.activeSelf && wnd.onlyArrow.vertical.gameObject.activeSelf && wnd.circular.gameObject.activeSelf);
		// Worked example: with the mask at local (0, 0), the arrow sits at (80, -100) and its
		// vertical piece is flipped both ways.
		Assert.Equal((UIBasicSprite.Flip.Both, at.x + 80, at.y - 100), (wnd.onlyArrow.vertical.flip, wnd.onlyArrow.transform.localPosition.x, wnd.onlyArrow.transform.localPosition.y));
		GameHarness.Click(wnd.clickObj);
		GameHarness.Frames(5);
		// After the first click and five frames no task is focused. The next step shows the text
		// piece at x-100 and y-20 from the mask.
		Assert.Null(GameCenter.taskMng.CurfocusTask);
		Assert.False(wnd.onlyArrow.gameObject.activeSelf);
		Assert.True(wnd.onlyText.gameObject.activeSelf && wnd.onlyText.horizontal.gameObject.activeSelf);
		Assert.Equal(("任务完成了，点这里领奖", at.x - 100, at.y - 20), (wnd.onlyText.showText.text, wnd.onlyText.transform.localPosition.x, wnd.onlyText.transform.localPosition.y));
		GameHarness.Click(wnd.clickObj);
		GameHarness.Frames(2);
		// The third step shows the down arrow only, over the bag button, at x-120 and y+140 from
		// the mask's new position.
		Assert.True(wnd.arrowAndText.gameObject.activeSelf && wnd.arrowAndText.down.activeSelf && wnd.rect.gameObject.activeSelf);
		Assert.False(wnd.arrowAndText.up.activeSelf || wnd.arrowAndText.left.activeSelf);
		Assert.Equal(GameCenter.uIMng.GetGui<MainFightWnd>().bagBut.transform.position, wnd.clickObj.transform.position);
		at = wnd.clickObj.transform.localPosition;
		Assert.Equal(("最后看看这里", at.x - 120, at.y + 140), (wnd.arrowAndText.showText.text, wnd.arrowAndText.transform.localPosition.x, wnd.arrowAndText.transform.localPosition.y));
		GameHarness.Frames(5);
		// Five frames later task 1 is focused again.
		Assert.Equal(1, GameCenter.taskMng.CurfocusTask.ID);
		// Skip ends the guide at once: the id is 0 and both the lock and arrowAndText are hidden.
		GameHarness.Click(wnd.skipObj);
		Assert.Equal(0, GameCenter.newbieGuideMng.CurGuildInstanceID);
		Assert.False(wnd.lockObj.activeSelf || wnd.arrowAndText.gameObject.activeSelf);
	}

	[Fact]
	public void CampRankLabelOpensTheCampsMilitaryListAndItsCloseButtonHidesIt()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 3 });
		CampNewBaseWnd camp = GameCenter.uIMng.GetGui<CampMainWnd>().GetComponentInChildren<CampNewBaseWnd>();
		// The rank list stays hidden until the rank label is clicked.
		Assert.False(camp.militaryObj.activeSelf);
		GameHarness.Click(camp.militaryNameLab.gameObject);
		CampMilitaryView view = camp.militaryObj.GetComponent<CampMilitaryView>();
		MilitaryItem[] rows = view.uiFather.GetComponentsInChildren<MilitaryItem>();
		Assert.Equal(new[] { "[b]新兵", "[b]伍长", "[b]士官" }, System.Array.ConvertAll(rows, r => r.nameLab.text));
		// Only the first of the three ranks, "[b]新兵", carries the current sign, and rows[2] uses
		// the "Icon_rank2" sprite.
		Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(rows, r => r.curSign.activeSelf));
		Assert.Equal("Icon_rank2", rows[2].icon.spriteName);
		// The view's close button hides militaryObj again.
		GameHarness.Click(view.closeBtn.gameObject);
		Assert.False(camp.militaryObj.activeSelf);
	}
}
