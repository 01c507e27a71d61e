/*
 * Drives the friend, chat, mail, ranking and guild windows end to end through GameHarness. Each
 * test enters the city, opens a window with SwitchToUI or a click, and feeds it server packets
 * with Deliver. It then checks the rendered UILabel texts and the packets the client sends back.
 * Sent returns the first unread packet of the asked type, so tests drain earlier requests with
 * AllSent before an action whose reply they assert on. JoinGuild and Labels are the shared
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>Friends, chat, mail, rankings and the guild.</summary>
public class SocialAndGuildTests
{
	/// <summary>
	/// Joins every UILabel text under the component with '|', so one Contains check finds a name
	/// anywhere in a list. An empty window gives an empty string.
	/// </summary>
	static string Labels(Component _c)
	{
		return string.Join("|", _c.GetComponentsInChildren<UILabel>().Select(l => l.text));
	}

	[Fact]
	public void FriendsListAddDeleteBlacklistAndEnemies()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.FRIEND);
		// Opening the window asks for the friend list straight away, so the first pt_action_d002
		// read is that request.
		Assert.Equal((int)MyFriendActionType.AskFriendsScene, GameHarness.Sent<pt_action_d002>().action);
		// The second friend has no state set, and the enemy list arrives in the same packet as the
		// friends.
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 1, friends_info = { new friends_info { uid = 7, name = "甲", lev = 20, state = 1, scene_id = 1001 }, new friends_info { uid = 8, name = "乙", lev = 25, scene_id = 1001 } },
			enemy_info = { new enemy_info { uid = 9, name = "仇", lev = 40, scene_id = 1001 } } });
		NewFriendMainWnd wnd = GameCenter.uIMng.GetGui<NewFriendMainWnd>();
		// Row names carry a "[b]" prefix, so name checks include it.
		Assert.Contains("[b]甲", Labels(wnd.friendsSubWnd));
		Assert.Contains("[b]乙", Labels(wnd.friendsSubWnd));
		// add by name
		wnd.addInput.value = "丙";
		GameHarness.Click(wnd.addBtn.gameObject);
		// Adding by name sends the input text unchanged as a string action.
		pt_action_string_d004 add = GameHarness.Sent<pt_action_string_d004>();
		Assert.Equal("丙", add.data);
		// select the second friend row and delete it after confirming
		GameHarness.Click(wnd.friendsSubWnd.GetComponentsInChildren<MyFriendItem>().First(i => i.personname.text == "[b]乙").friendsObj);
		GameHarness.Click(wnd.delBtn);
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		pt_action_int_d003 del = GameHarness.Sent<pt_action_int_d003>();
		// data carries the deleted friend's uid, 8. The tuple compares action and uid in one
		// assert.
		Assert.Equal(((int)MyFriendActionType.AskForDelFriend, 8UL), ((int)del.action, del.data));
		// enemies and blacklist tabs
		GameHarness.Click(wnd.toggles[1].gameObject);
		Assert.Contains("仇", Labels(wnd.enemySubWnd));
		GameHarness.Click(wnd.toggles[2].gameObject);
		GameHarness.Deliver(new pt_blacklist_info_d181 { blacklist_list = { new blacklist_list { blacklist_uid = 11, blacklist_name = "黑一", blacklist_lev = 3 }, new blacklist_list { blacklist_uid = 12, blacklist_name = "黑二", blacklist_lev = 4 } } });
		Assert.Contains("黑一", Labels(wnd.blackListSubWnd));
		Assert.Contains("黑二", Labels(wnd.blackListSubWnd));
	}

	[Fact]
	public void RankingsShowLevelAndWealthBoards()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.RANKING);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		// Opening the ranking window requests the level board first: action RequestRankAction with
		// the board type in data.
		Assert.Equal((RankingMng.RequestRankAction, (ulong)RankingDataType.Lev), ((int)ask.action, ask.data));
		GameHarness.Deliver(new pt_ranklist_d1a0 { type = (uint)RankingDataType.Lev, my_rank = 2, ranklist = { new ranklist { rank = 1, uid = 5, name = "榜首", lev = 60, camp = 2 }, new ranklist { rank = 2, uid = 1001, name = "测试者", lev = 30, camp = 3 } } });
		RankingWnd wnd = GameCenter.uIMng.GetGui<RankingWnd>();
		Assert.Contains("榜首", Labels(wnd.unionWnd));
		Assert.Contains("测试者", Labels(wnd.unionWnd));
		// myRankNum shows my_rank from the packet, 2, with the bold prefix.
		Assert.Equal("[b]2", wnd.myRankNum.text);
		// Switching to the wealth tab sends a new request carrying the wealth board type.
		GameHarness.Click(wnd.wealth.gameObject);
		Assert.Equal((ulong)RankingDataType.Wealth, GameHarness.Sent<pt_action_int_d003>().data);
	}

	[Fact]
	public void OpenServiceHeroRankListsLeadersAndGuildRankCountsDown()
	{
		GameHarness.EnterCity(60);
		// Timers and hero data are delivered before the window opens, so the window builds from
		// stored state and not from a later packet.
		GameHarness.Deliver(new pt_open_svr_time_limit_d257 { time = 7200 });
		GameHarness.Deliver(new pt_open_svr_five_day_time_d249 { time = 3600 });
		GameHarness.Deliver(new pt_open_svr_five_day_data_d24a { sort = 1, prize_stat = 1, rank = 0, datas = { new pt_open_svr_five_day_data_d24a__datas { name = "甲", ent_name = "龙骑", data = 9000 }, new pt_open_svr_five_day_data_d24a__datas { name = "乙", ent_name = "弓手", data = 8000 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.OPENSERVICE, SubGUIType.OPENHERORANK);
		OpenServiceWnd wnd = GameCenter.uIMng.GetGui<OpenServiceWnd>();
		HeroRankSubWnd hero = wnd.GetComponentInChildren<HeroRankSubWnd>();
		// prefab[0] is skipped. The two leaders appear in prefab[1] and prefab[2], each row
		// reading player name, hero name and value.
		Assert.Equal(new[] { "甲 龙骑 9000", "乙 弓手 8000" }, hero.prefab.Skip(1).Take(2).Select(p => p.playerName.text + " " + p.heroName.text + " " + p.dateLab.text));
		// rank 0 in the packet shows the no-rank marker and hides the rank label.
		Assert.True(hero.norankObj.activeSelf && !hero.rankLab.gameObject.activeSelf);
		Assert.True(hero.prefab[0].canNotObj.activeSelf && !hero.prefab[0].canObj.activeSelf);
		// toggles[5] switches to the guild rank tab, which hides the hero tab.
		GameHarness.Click(wnd.toggles[5].gameObject);
		GuildRankSubWnd guild = wnd.GetComponentInChildren<GuildRankSubWnd>();
		Assert.False(hero.gameObject.activeSelf);
		// The guild timer counts down from the 7200-second limit delivered above. It reads
		// 02:00:00, or 01:59:xx if a second ticked before the check.
		Assert.Matches("^(02:00:00|01:59:..)$", guild.timerLab.GetComponentInChildren<UILabel>().text);
	}

	[Fact]
	public void GuildMainWindowShowsInfoMembersAndFunctions()
	{
		GameHarness.EnterCity();
		// The guild packet makes the character a member before the window opens.
		GameHarness.Deliver(new pt_guild_commonality_d114 { guild_id = 77, guild_name = "青龙会", president_name = "会长甲", lev = 1, guild_exp = 250, member_amount = 2, guild_ranking = 3 });
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN);
		// AllSent is used because the window may send several requests, and only the member-list
		// one is checked.
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_d002 a && a.action == (int)GuildAction.MEMBER);
		GameHarness.Deliver(new pt_guild_member_info_d112 { guild_member_list = { new guild_member_list { member_id = 1001, member_name = "测试者", member_post = 4, memberlevel = 30, online_state = 1 },
			new guild_member_list { member_id = 5, member_name = "会长甲", member_post = 1, memberlevel = 50 }, new guild_member_list { member_id = 6, member_name = "副会长乙", member_post = 2, memberlevel = 40, online_state = 1 } } });
		GuildMainWnd wnd = GameCenter.uIMng.GetGui<GuildMainWnd>();
		Assert.Equal("[b]青龙会", wnd.baseWnd.guildName.text);
		// online members first, then by post (GuildMemberCompare)
		Assert.Equal(new[] { "[b]副会长乙", "[b]测试者", "[b]会长甲" }, wnd.baseWnd.uiFather.GetComponentsInChildren<GuildMemberItem>().Select(r => r.memberName.text));
		GameHarness.Click(wnd.toggles[3].gameObject);
		// toggles[3] opens the function tab.
		Assert.True(GameCenter.uIMng.GetGui<GuildMainWnd>().GetComponentInChildren<GuildNewFunctionWnd>().IsOpen);
	}

	/// <summary>
	/// Enters the city and delivers a guild summary so guild windows open for a member. No member
	/// list is sent, so tests that need the character's post deliver one themselves.
	/// </summary>
	static void JoinGuild()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_guild_commonality_d114 { guild_id = 77, guild_name = "青龙会", president_name = "会长甲", lev = 1, member_amount = 2 });
	}

	[Fact]
	public void GuildRedBoxSendAndResult()
	{
		JoinGuild();
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDREDBOX);
		// The sender info fills playerName and the nowNum count, which reads balance over 30.
		GameHarness.Deliver(new pt_send_red_packet_info_d196 { uid = 5, name = "会长甲", prof = 1, balance = 7, sendnumber = 500 });
		GuildRedBoxWnd wnd = GameCenter.uIMng.GetGui<GuildRedBoxWnd>();
		// The first two tiers read 10 and 30. Neither number is in the packet.
		Assert.Equal(("[b]10", "[b]30"), (wnd.prefab[0].redBoxName.text, wnd.prefab[1].redBoxName.text));
		Assert.Equal(("会长甲", "7/30"), (wnd.playerName.text, wnd.nowNum.text));
		// Drains the window's opening requests so Sent below reads the send click.
		GameHarness.AllSent();
		GameHarness.Click(wnd.prefab[0].sendBtn);
		pt_action_int_d003 send = GameHarness.Sent<pt_action_int_d003>();
		// The first tier, prefab[0], goes out as data 1.
		Assert.Equal(((int)GuildAction.ReqSendPacket, 1UL), ((int)send.action, send.data));
		GameHarness.Deliver(new pt_red_packet_rewards_d190 { packet_rewards_num = 66 });
		// The rewards packet opens a separate result window showing packet_rewards_num.
		Assert.Equal("[b]66", GameCenter.uIMng.GetGui<GuildRedBoxResultWnd>().rewardsNum.text);
	}

	[Fact]
	public void GuildRedBoxTooFewDiamondsAsksToRecharge()
	{
		JoinGuild();
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDREDBOX);
		// The third tier is tried with only EnterCity's starting funds and no red box info
		// delivered. The last history line must then be the recharge prompt.
		GameHarness.Click(GameCenter.uIMng.GetGui<GuildRedBoxWnd>().prefab[2].sendBtn);
		Assert.Equal("钻石不足，是否前往充值？", GameCenter.messageMng.history.Last());
	}

	[Fact]
	public void GuildDungeonTeamOpensApplyWindowWithPlayers()
	{
		JoinGuild();
		// The member packet gives the character post 1 before the team arrives.
		GameHarness.Deliver(new pt_guild_member_info_d112 { guild_member_list = { new guild_member_list { member_id = 1001, member_name = "测试者", member_post = 1, memberlevel = 30 } } });
		// A team packet that includes the character opens the apply window by itself, without
		// SwitchToUI.
		GameHarness.Deliver(new pt_guild_team_info_d192 { guild_team_list = { new guild_team_list { uid = 1001, name = "测试者", lev = 30, gs = 900, crud_state = 1, post = 1 }, new guild_team_list { uid = 6, name = "队友乙", lev = 28, gs = 700, crud_state = 1, post = 4 } } });
		GuildDungeonApplyWnd wnd = GameCenter.uIMng.GetGui<GuildDungeonApplyWnd>();
		Assert.True(wnd.IsOpen);
		// playerNumLab counts the team rows: 2.
		Assert.Equal("2", wnd.playerNumLab.text);
		Assert.Contains("队友乙", Labels(wnd.grid));
		GameHarness.Click(wnd.startBtn);
		// Even with post 1 the start is refused, and the test expects this message.
		Assert.Equal("只有召集者才能发起召集", GameCenter.messageMng.history.Last());
	}

	[Fact]
	public void HeroRentShowsOwnHeroesAndRentsTheSelectedOne()
	{
		JoinGuild();
		// The character's own heroes are delivered first, and the rent window lists these two.
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = new List<pt_entourage_info_d011> {
			new pt_entourage_info_d011 { eType = 1, eLev = 10, eGs = 800, eState = 1 }, new pt_entourage_info_d011 { eType = 2, eLev = 5, eGs = 600, eState = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.HERORENT);
		// Opening the window sends action 69, checked by number.
		Assert.Equal(69, (int)GameHarness.Sent<pt_action_d002>().action);
		// An empty rent packet is enough for the window to list the own heroes.
		GameHarness.Deliver(new pt_rent_entourage_d24d());
		HeroGuildRentWnd wnd = GameCenter.uIMng.GetGui<HeroGuildRentWnd>();
		Assert.Equal(2, wnd.uiFather.GetComponentsInChildren<NewEntourageItem>().Length);
		// levelLab shows the first hero's eLev, 10, so the first hero starts selected.
		Assert.Equal("[b]10", wnd.levelLab.text);
		GameHarness.Click(wnd.rentBtn.gameObject);
		pt_action_int_d003 rent = GameHarness.Sent<pt_action_int_d003>();
		// Renting sends action 64 with data 1, which equals the selected hero's eType.
		Assert.Equal((64, 1UL), ((int)rent.action, rent.data));
	}

	[Fact]
	public void MailBoxListsMailsAndReadingOneShowsItAndTellsTheServer()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.MAILBOX);
		// The first mail is marked read. The second is unread and has content and an attachment.
		GameHarness.Deliver(new pt_mail_list_d1a3 { mail_info = { new mail_info { id = 1, title = "系统补偿", readed = 1 },
			new mail_info { id = 2, title = "公会奖励", content = "本周贡献奖励", item_list = { new item_list { item_id = 10001, item_num = 2 } } } } });
		MailBoxWnd wnd = GameCenter.uIMng.GetGui<MailBoxWnd>();
		MailItem[] rows = wnd.grid.GetComponentsInChildren<MailItem>();
		// Mail 2 is listed first, although it arrived second.
		Assert.Equal(new[] { "公会奖励", "系统补偿" }, rows.Select(r => r.titleLable.text));
		// Only that row, the one with an item_list, shows the attachment tip.
		Assert.True(rows[0].containerAttachmentTip.gameObject.activeSelf);
		GameHarness.Click(rows[0].toggle.gameObject);
		pt_action_int_d003 read = GameHarness.Sent<pt_action_int_d003>();
		// Reading sends the mail id, 2, as data, and the content and attachments fill the window.
		Assert.Equal((MailBoxMng.ActionReadMail, 2UL), ((int)read.action, read.data));
		Assert.True(rows[0].tipSprite[1].gameObject.activeSelf);
		Assert.Equal("本周贡献奖励", wnd.contentLab.text);
		// The attachment grid's first cell holds item 10001 from item_list.
		Assert.Equal(10001, wnd.attachments.girdDic[0].EQInfo.EID);
	}

	[Fact]
	public void GainedItemsBecomeSystemChatLines()
	{
		GameHarness.EnterCity();
		// Items gained before the chat window exists are still kept. The three lines checked later
		// start with these two.
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = { new item_des { id = 601, type = 10001, num = 3, pos = 1 }, new item_des { id = 602, type = 10002, num = 1, pos = 2 } } });
		// private chat from an online friend's row opens the chat window on that friend
		GameCenter.uIMng.SwitchToUI(GUIType.FRIEND);
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 1, friends_info = { new friends_info { uid = 7, name = "甲", lev = 20, state = 1, scene_id = 1001 } } });
		NewFriendMainWnd friends = GameCenter.uIMng.GetGui<NewFriendMainWnd>();
		GameHarness.Click(friends.friendsSubWnd.GetComponentsInChildren<MyFriendItem>()[0].friendsObj);
		GameHarness.Click(friends.chatBtn);
		ChatWnd chat = GameCenter.uIMng.GetGui<ChatWnd>();
		Assert.Equal("甲", chat.privateNameLab.text);
		// The private chat opens empty, so the system channel is selected next to see the item
		// lines.
		Assert.Empty(chat.grid.GetComponentsInChildren<ChatContentUI>());
		// The channels index is the chat type minus one.
		GameHarness.Click(chat.channels[(int)ChatInfo.Type.System - 1].gameObject);
		GameHarness.Deliver(new pt_item_chg_d008 { item_list = { new item_des { id = 603, type = 10001, num = 2, pos = 3 } } });
		ChatContentUI[] lines = chat.grid.GetComponentsInChildren<ChatContentUI>();
		Assert.Equal(new[] { "[系统]", "[系统]", "[系统]" }, lines.Select(l => l.chatType.text));
		// Each line holds the item type's name followed by x and num. Type 10001 with num 3 gives
		// the first line, and the later packet gives the third.
		Assert.Contains("深渊之石[-] x3", lines[0].chatContent.text);
		Assert.Contains("强化石[-] x1", lines[1].chatContent.text);
		Assert.Contains("深渊之石[-] x2", lines[2].chatContent.text);
	}

	[Fact]
	public void AddingSomeoneAlreadyAFriendShowsTheMessageAndSendsNothing()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.FRIEND);
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 1, friends_info = { new friends_info { uid = 7, name = "甲", lev = 20 } } });
		NewFriendMainWnd wnd = GameCenter.uIMng.GetGui<NewFriendMainWnd>();
		// Drains the opening request so the later AllSent only sees what the add click sent.
		GameHarness.AllSent();
		wnd.addInput.value = "甲";
		GameHarness.Click(wnd.addBtn.gameObject);
		// The add is refused on the client because the name matches a listed friend.
		Assert.Equal("甲已经是你的好友了", GameCenter.messageMng.history.Last());
		Assert.DoesNotContain(GameHarness.AllSent(), p => p is pt_action_string_d004);
	}

	[Fact]
	public void GuildMallListsCellsAndBuys()
	{
		JoinGuild();
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDSTROE);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		// Opening the guild mall sends action 2007 with the mall type in data.
		Assert.Equal((2007, (ulong)MallType.GUILDMALL), ((int)ask.action, ask.data));
		GameHarness.Deliver(new pt_store_info_d033 { store_id = (uint)MallType.GUILDMALL, cell_list = { new store_cell_info { cell_id = 1, config_id = 130001 }, new store_cell_info { cell_id = 2, config_id = 130002 } } });
		GuildMallWnd mall = GameCenter.uIMng.GetGui<GuildMallWnd>();
		Assert.Equal(2, mall.uiFather.GetComponentsInChildren<NormalMallItem>().Length);
		// totalPrizeLab shows 20, though no price appears in the packet.
		Assert.Equal("[b]20", mall.totalPrizeLab.text);
		GameHarness.Click(mall.confirmBtn.gameObject);
		// Confirming goes through MessageWnd first, and only okBtn sends the buy.
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		pt_store_buy_d034 buy = GameHarness.Sent<pt_store_buy_d034>();
		// The first cell, cell 1, is bought once.
		Assert.Equal(new uint[] { 11, 1, 1 }, new[] { buy.store_id, buy.cell_id, buy.buy_num });
	}

	[Fact]
	public void GuildApplicantsListedAndAccepted()
	{
		JoinGuild();
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDMEMAPPLY);
		// Opening the window requests the applicant list.
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_d002 a && a.action == (int)GuildAction.NEWMEMBER);
		GameHarness.Deliver(new pt_members_entry_d113 { guild_members_entry_list = { new guild_members_entry_list { uid = 21, name = "申请甲", lev = 12, prof = 3 }, new guild_members_entry_list { uid = 22, name = "申请乙", lev = 15, prof = 6 } } });
		GuildNewMemberItem[] rows = GameCenter.uIMng.GetGui<GuildMemberApplyWnd>().GetComponentsInChildren<GuildNewMemberItem>();
		Assert.Equal(new[] { "[b]申请甲", "[b]申请乙" }, rows.Select(r => r.nameLab.text));
		GameHarness.Click(rows[1].agreeBtn.gameObject);
		pt_action_two_int_d012 reply = GameHarness.Sent<pt_action_two_int_d012>();
		// Accepting the second applicant sends REPLY with uid 22 in data_One and 1 in data_Two.
		Assert.Equal(((int)GuildAction.REPLY, 22UL, 1UL), ((int)reply.action, reply.data_One, reply.data_Two));
		// The accepted row is removed at once, leaving one, with no server reply delivered.
		Assert.Single(GameCenter.uIMng.GetGui<GuildMemberApplyWnd>().GetComponentsInChildren<GuildNewMemberItem>());
	}

	[Fact]
	public void GuildNewDungeonListsDungeonsAndChairmanCalls()
	{
		JoinGuild();
		// Gives the character post 1 before the dungeon window opens.
		GameHarness.Deliver(new pt_guild_member_info_d112 { guild_member_list = { new guild_member_list { member_id = 1001, member_name = "测试者", member_post = 1, memberlevel = 30 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDNEWDUNGEON);
		Assert.Contains(GameHarness.AllSent(), p => p is pt_action_d002 a && a.action == (int)GuildAction.ReqTeamCopyList);
		GameHarness.Deliver(new pt_guild_team_copy_info_d191 { guild_team_copy_list = { new guild_team_copy_list { scene_id = 1, wave_number = 2 }, new guild_team_copy_list { scene_id = 2 } } });
		GuildNewDungeonWnd wnd = GameCenter.uIMng.GetGui<GuildNewDungeonWnd>();
		// Dungeon names are not in the packet. They are looked up by scene_id 1 and 2.
		Assert.Equal(new[] { "熔岩洞窟", "寒冰神殿" }, wnd.grid.GetComponentsInChildren<GuildNewDungeonUI>().Select(d => d.dungeonName.text));
		GameHarness.Click(wnd.callBtn);
		Assert.True(GameCenter.uIMng.GetGui<GuildDungeonCallWnd>().IsOpen);
		// callBtn opens the call window and records the selected dungeon index, 1.
		Assert.Equal(1, GameCenter.guildMng.SelectDungeonIndexID);
	}

	[Fact]
	public void GuildDungeonRebornAsksAndClosesOnSuccess()
	{
		JoinGuild();
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDDUNGEONDEAFWND);
		GuildRebornWnd wnd = GameCenter.uIMng.GetGui<GuildRebornWnd>();
		GameHarness.Click(wnd.rebornBtn.gameObject);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		// The reborn click sends action 1470 with the guild reborn type in data.
		Assert.Equal((1470, (ulong)ERebornType.GUILDREBORN), ((int)ask.action, ask.data));
		GameHarness.Deliver(new pt_reborn_succ_d60f { reborn_type = (uint)ERebornType.GUILDREBORN });
		// The success packet with the same reborn type closes the window.
		Assert.Null(GameCenter.uIMng.GetGui<GuildRebornWnd>());
	}

	[Fact]
	public void FriendsWindowListsFriendsAndEnemiesAndDeletesAnEnemy()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.MYFRIENDS);
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 1, friends_info = { new friends_info { uid = 7, name = "甲", lev = 20, state = 1, scene_id = 1001 }, new friends_info { uid = 8, name = "乙", lev = 25, scene_id = 1001 } } });
		MyFriendsWnd wnd = GameCenter.uIMng.GetGui<MyFriendsWnd>();
		Assert.Contains("[b]甲", Labels(wnd.friendgrid));
		Assert.Contains("[b]乙", Labels(wnd.friendgrid));
		// One packet for the new friend uses add_or_remove 2, the next uses 1. The test checks
		// only the state after both.
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 2, friends_info = { new friends_info { uid = 10, name = "丙", lev = 30, scene_id = 1001 } } });
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 1, friends_info = { new friends_info { uid = 10, name = "丙", lev = 30, scene_id = 1001 } } });
		Assert.Contains("[b]丙", Labels(wnd.friendgrid));
		// With a friend row selected and the enemy tab shown but no enemy listed, confirming
		// delete must neither throw nor send anything.
		GameHarness.Click(wnd.friendgrid.GetComponentInChildren<MyFriendItem>().friendsObj);
		GameHarness.Click(wnd.enemyToggle.gameObject);
		GameHarness.AllSent();
		GameHarness.Click(wnd.delBtn.gameObject);
		Exception error = null;
		// The handler catches exceptions thrown during the confirm click and is cleared right
		// after, so later frames are not affected.
		Engine.ExceptionHandler = e => error = e;
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		Engine.ExceptionHandler = null;
		Assert.Null(error);
		Assert.Empty(GameHarness.AllSent());
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 1, enemy_info = { new enemy_info { uid = 9, name = "仇", lev = 40, scene_id = 1001 } } });
		Assert.Contains("仇", Labels(wnd.enemygrid));
		// Once an enemy arrives, the same delete sends AskForDelRevenge with its uid, 9, without
		// the enemy row being clicked first.
		GameHarness.Click(wnd.delBtn.gameObject);
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		pt_action_int_d003 del = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(((int)MyFriendActionType.AskForDelRevenge, 9UL), ((int)del.action, del.data));
	}

	[Fact]
	public void ShareWindowSharesAndClaimsOnlyWhenTheServerAllows()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.SHAREGAME);
		IWantShareIt wnd = GameCenter.uIMng.GetGui<IWantShareIt>();
		// State 1 alone does not allow claiming: the click below sends no pt_action_d002.
		GameHarness.Deliver(new pt_wechat_rewards_d170 { wechat_rewards_state = 1 });
		GameHarness.AllSent();
		GameHarness.Click(wnd.GetRewardBtn);
		Assert.DoesNotContain(GameHarness.AllSent(), p => p is pt_action_d002);
		// A second packet that sets only wechat_rewards_time lets the claim through, which sends
		// action 1255.
		GameHarness.Deliver(new pt_wechat_rewards_d170 { wechat_rewards_time = 1 });
		GameHarness.Click(wnd.GetRewardBtn);
		Assert.Equal(1255, (int)GameHarness.Sent<pt_action_d002>().action);
		// The mail button sends action 1256.
		GameHarness.Click(wnd.SmallEmailBtn);
		Assert.Equal(1256, (int)GameHarness.Sent<pt_action_d002>().action);
	}

	[Fact]
	public void ChairmanSendsTypedWagesFromTheFunctionCard()
	{
		JoinGuild();
		// Post 1 for the character before the function cards are built.
		GameHarness.Deliver(new pt_guild_member_info_d112 { guild_member_list = { new guild_member_list { member_id = 1001, member_name = "测试者", member_post = 1, memberlevel = 30 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN);
		GameHarness.Click(GameCenter.uIMng.GetGui<GuildMainWnd>().toggles[3].gameObject);
		// The card is found by its name label, not by position.
		GameHarness.Click(GameCenter.uIMng.GetGui<GuildMainWnd>().GetComponentsInChildren<GuildNewFunctionUI>().First(f => f.functionName.text == "公会工资").openBtn);
		GuildWagesWnd wnd = GameCenter.uIMng.GetGui<GuildWagesWnd>();
		Assert.Equal(2, wnd.grid.GetComponentsInChildren<ItemUI>().Length);
		// The typed 300 is sent as data with ReqBonusList.
		wnd.donateVal.GetComponent<UIInput>().value = "300";
		GameHarness.AllSent();
		GameHarness.Click(wnd.canSendBtn);
		pt_action_int_d003 send = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(((int)GuildAction.ReqBonusList, 300UL), ((int)send.action, send.data));
		// guild_payoff_state 1 is stored, so the card, rebuilt by reopening the main window, shows
		// hasReceive and hides openBtn.
		GameHarness.Deliver(new pt_red_packet_surplus_time_d189 { guild_payoff_state = 1 });
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN);
		GameHarness.Click(GameCenter.uIMng.GetGui<GuildMainWnd>().toggles[3].gameObject);
		GuildNewFunctionUI card = GameCenter.uIMng.GetGui<GuildMainWnd>().GetComponentsInChildren<GuildNewFunctionUI>().First(f => f.functionName.text == "公会工资");
		Assert.Equal((true, false), (card.hasReceive.activeSelf, card.openBtn.activeSelf));
	}

	[Fact]
	public void DungeonCallSendsTheTypedLimitsAndChosenPost()
	{
		JoinGuild();
		// GenGUI opens the call window directly, without a dungeon selected first.
		GameCenter.uIMng.GenGUI(GUIType.GUILDCALL, true);
		GuildDungeonCallWnd wnd = GameCenter.uIMng.GetGui<GuildDungeonCallWnd>();
		wnd.gsLab.GetComponent<UIInput>().value = "800";
		wnd.levLab.GetComponent<UIInput>().value = "25";
		// propList is set by its displayed post name.
		wnd.propList.value = "长老";
		GameHarness.Click(wnd.canSendBtn);
		pt_req_guild_call_upon_d193 call = GameHarness.Sent<pt_req_guild_call_upon_d193>();
		// Expected fields: call_upon_id 1, min_lev 25 and min_gs 800 from the inputs, and the
		// chosen post as 3. Sending closes the window.
		Assert.Equal(new uint[] { 1, 25, 800, 3 }, new[] { call.call_upon_id, call.min_lev, call.min_gs, call.min_post });
		Assert.Null(GameCenter.uIMng.GetGui<GuildDungeonCallWnd>());
	}

	[Fact]
	public void GuildBossKilledInTheGuildDungeonShowsTheGuildRewardWindow()
	{
		JoinGuild();
		// RunUntil waits because the stage for scene 100001 is entered over several frames.
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 100001, x = 10, z = 10 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.curGameStage != null && GameCenter.curGameStage.SceneID == 100001));
		// In this scene the win packet opens the guild reward window and not BossRewardWnd.
		GameHarness.Deliver(new pt_wild_boss_win_d60a { boss_id = 10701, rank = 1, items = { new item_list { item_id = 10001, item_num = 3 }, new item_list { item_id = 10002, item_num = 1 } } });
		GuildKillBossRewardWnd wnd = GameCenter.uIMng.GetGui<GuildKillBossRewardWnd>();
		// The boss name is not in the packet. It is looked up by boss_id.
		Assert.Equal("[b]熔岩领主", wnd.bossName.text);
		Assert.Equal(2, wnd.itemGrid.GetComponentsInChildren<ItemUI>().Length);
		Assert.Null(GameCenter.uIMng.GetGui<BossRewardWnd>());
		GameHarness.Click(wnd.sureBtn.gameObject);
		Assert.Null(GameCenter.uIMng.GetGui<GuildKillBossRewardWnd>());
	}

	[Fact]
	public void RankBoardPagesThroughTheUnionRankWindow()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.RANKING);
		pt_ranklist_d1a0 board = new pt_ranklist_d1a0 { type = (uint)RankingDataType.Lev, my_rank = 8 };
		// Eight players ranked 1 to 8, with levels 59 down to 52.
		for (uint i = 1; i <= 8; i++) board.ranklist.Add(new ranklist { rank = i, uid = i, name = "玩家" + i, lev = 60 - i, camp = 2 });
		GameHarness.Deliver(board);
		RankingUnionWnd union = Assert.IsType<RankingUnionWnd>(GameCenter.uIMng.GetGui<RankingWnd>().unionWnd);
		// Trace: the first page holds seven rows, so player 8 is absent until nextPage, where it
		// is the only row.
		Assert.Equal(7, union.GetComponentsInChildren<RankingSingle>().Length);
		Assert.DoesNotContain("玩家8", Labels(union));
		GameHarness.Click(union.nextPage);
		Assert.Contains("玩家8", Labels(union));
		Assert.Single(union.GetComponentsInChildren<RankingSingle>());
	}

	[Fact]
	public void ChatListsRecentContactsAndClickingOneSwitchesThePrivateChat()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.FRIEND);
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 1, friends_info = { new friends_info { uid = 7, name = "甲", lev = 20, state = 1, scene_id = 1001 }, new friends_info { uid = 8, name = "乙", lev = 25, state = 1, scene_id = 1001 } } });
		NewFriendMainWnd friends = GameCenter.uIMng.GetGui<NewFriendMainWnd>();
		// Opening a private chat with each friend in turn adds both to the recent list.
		foreach (string name in new[] { "[b]甲", "[b]乙" })
		{
			GameHarness.Click(friends.friendsSubWnd.GetComponentsInChildren<MyFriendItem>().First(i => i.personname.text == name).friendsObj);
			GameHarness.Click(friends.chatBtn);
		}
		ChatWnd chat = GameCenter.uIMng.GetGui<ChatWnd>();
		MyFriendsLately[] recent = chat.latelyGrid.GetComponentsInChildren<MyFriendsLately>();
		// Most recent first: the friend opened last leads and is the current private chat.
		Assert.Equal(new[] { "[b]乙", "[b]甲" }, recent.Select(r => r.personname.text));
		Assert.Equal("乙", chat.privateNameLab.text);
		// Clicking the older contact, recent[1], switches the private chat back to it.
		GameHarness.Click(recent[1].friendsObj);
		Assert.Equal("甲", chat.privateNameLab.text);
	}

	[Fact]
	public void GuildTaskWindowShowsTheTenCountAndClaimsTheReward()
	{
		JoinGuild();
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { new task_list_info { taskid = 10701, taskstep = 1, state = 1 } } });
		// Trace: guild_task_loop 4 shows 3/10 and loop 11 shows 10/10, so the count shown is the
		// loop minus one.
		GameHarness.Deliver(new pt_guild_task_d166 { guild_task_loop = 4, guild_task_reset_num = 1 });
		GameCenter.uIMng.SwitchToUI(GUIType.GUILDEDAILY);
		// Opening the task window sends action 1243, and claiming the ten-count reward sends 1242.
		Assert.Equal(1243, (int)GameHarness.Sent<pt_action_d002>().action);
		GuildeTaskTenCount ten = GameCenter.uIMng.GetGui<GuildTaskWnd>().tenCountTask;
		Assert.Equal("[b]3/10", ten.taskCount.text);
		Assert.True(ten.finishAllBtn.gameObject.activeSelf);
		GameHarness.Deliver(new pt_guild_task_d166 { guild_task_loop = 11 });
		// At 10/10 the claim button shows and finishAllBtn hides.
		Assert.Equal(("[b]10/10", true, false), (ten.taskCount.text, ten.getTenCountBtn.gameObject.activeSelf, ten.finishAllBtn.gameObject.activeSelf));
		GameHarness.Click(ten.getTenCountBtn.gameObject);
		Assert.Equal(1242, (int)GameHarness.Sent<pt_action_d002>().action);
	}
	[Fact]
	public void FastAddListsRecommendedPlayersAndAddsOne()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.FRIEND);
		// Drains the opening request so Sent below reads the recommendation request.
		GameHarness.AllSent();
		GameHarness.Click(GameCenter.uIMng.GetGui<NewFriendMainWnd>().fastAddBtn.gameObject);
		Assert.Equal((int)MyFriendActionType.AskForRecommend, (int)GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_recommend_friends_list_d109 { relation_info = { new relation_info { uid = 31, name = "推荐甲", lev = 22, prof = 6 }, new relation_info { uid = 32, name = "推荐乙", lev = 26, prof = 3 } } });
		RecommendWnd wnd = GameCenter.uIMng.GetGui<RecommendWnd>();
		MyFriendSingle[] rows = wnd.recomFriendgrid.GetComponentsInChildren<MyFriendSingle>();
		Assert.Equal(new[] { "[b]推荐甲", "[b]推荐乙" }, rows.Select(r => r.personname.text));
		GameHarness.Click(rows[1].addBtn.gameObject);
		pt_action_int_d003 add = GameHarness.Sent<pt_action_int_d003>();
		// Adding a recommended player sends PlayerIsMyFriends with its uid, 32.
		Assert.Equal(((int)MyFriendActionType.PlayerIsMyFriends, 32UL), ((int)add.action, add.data));
		// A friends packet with add_or_remove 3 for that uid removes its row from the
		// recommendation list.
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 3, friends_info = { new friends_info { uid = 32, name = "推荐乙", lev = 26 } } });
		Assert.Equal(new[] { "[b]推荐甲" }, wnd.recomFriendgrid.GetComponentsInChildren<MyFriendSingle>().Select(r => r.personname.text));
	}
	/// <summary>
	/// Static, so StandInServer is started once per run and later tests reuse its port.
	/// </summary>
	static int webPort;

	[Fact]
	public void FullServerRechargeRankShowsPlacesFromTheWebAndNoPlaceOfMine()
	{
		if (webPort == 0)
		{
			webPort = GameHarness.FreePort();
			StandInServer.Start(webPort, GameHarness.FreePort());
		}
		// Both host names go to the local web server. They are set before Start, which only
		// TryAdds hosts.txt entries, so these mappings stay.
		WWW.HostMap["rank.example"] = WWW.HostMap["rank-service.example"] = "127.0.0.1:" + webPort;
		GameHarness.EnterCity();
		// The activity state and recharge packets are delivered before the window opens.
		GameHarness.Deliver(new pt_all_server_activity_state_d486 { activity_id = 5 });
		GameHarness.Deliver(new pt_single_recharge_info_d302());
		GameHarness.Deliver(new pt_repeat_recharge_info_d303());
		GameHarness.Deliver(new pt_gift_recharge_info_d304());
		GameCenter.uIMng.SwitchToUI(GUIType.RECHARGEREWARD);
		// Ranks come over HTTP in the background, so RunUntil polls in real seconds until two
		// entries arrive.
		Assert.True(GameHarness.RunUntil(() => GameCenter.gmActivityMng.allRechargeRankDic.Count == 2));
		RechargeRewardMainWnd main = GameCenter.uIMng.GetGui<RechargeRewardMainWnd>();
		GameHarness.Click(main.fullChargeToggle.gameObject);
		AllRechargeRankWnd wnd = GameCenter.uIMng.GetGui<AllRechargeRankWnd>();
		Assert.True(GameHarness.RunUntil(() => wnd.grid.GetComponentsInChildren<AllRechargeRankUI>().Length == 2));
		AllRechargeRankUI[] rows = wnd.grid.GetComponentsInChildren<AllRechargeRankUI>();
		// Two rows, a single place 1 and a range 11-50, each showing its first reward item.
		Assert.Equal(new[] { "1", "11-50" }, rows.Select(r => r.rankLab.text));
		Assert.Equal(new[] { 10001, 10002 }, rows.Select(r => r.itemGrid.GetComponentInChildren<ItemUI>().EQInfo.EID));
		// The character has recharged nothing: myMoney reads 0 and the no-rank marker shows.
		Assert.Equal(("活动期间累计充值钻石，按全服排名领取奖励。", "0", true), (wnd.desLab.text, wnd.myMoney.text, wnd.noMyrank.activeSelf));
	}
	[Fact]
	public void GuildDungeonTeamShowsAMemberThePlayerWindowUntilHeLeaves()
	{
		JoinGuild();
		GameHarness.Deliver(new pt_guild_member_info_d112 { guild_member_list = { new guild_member_list { member_id = 1001, member_name = "测试者", member_post = 4, memberlevel = 30 } } });
		GameHarness.Deliver(new pt_guild_team_info_d192 { guild_team_list = { new guild_team_list { uid = 5, name = "会长甲", lev = 50, gs = 2000, crud_state = 1, post = 1 }, new guild_team_list { uid = 1001, name = "测试者", lev = 30, gs = 900, crud_state = 1, post = 4 } } });
		// With post 4 in the team, the character gets the player window, not the apply window.
		Assert.Null(GameCenter.uIMng.GetGui<GuildDungeonApplyWnd>());
		GuildDungeonPlayerWnd wnd = GameCenter.uIMng.GetGui<GuildDungeonPlayerWnd>();
		Assert.Equal("2", wnd.playerNumLab.text);
		Assert.Equal(new[] { "会长甲", "测试者" }, wnd.grid.GetComponentsInChildren<GuildDungeonPartPlayerUI>().Select(r => r.playerName.text));
		// crud_state 2 for uid 5 removes that member, and the count falls to 1.
		GameHarness.Deliver(new pt_guild_team_info_d192 { guild_team_list = { new guild_team_list { uid = 5, crud_state = 2 } } });
		Assert.Equal(("1", "测试者"), (wnd.playerNumLab.text, wnd.grid.GetComponentInChildren<GuildDungeonPartPlayerUI>().playerName.text));
		// Removing the character's own entry closes the window.
		GameHarness.Deliver(new pt_guild_team_info_d192 { guild_team_list = { new guild_team_list { uid = 1001, crud_state = 2 } } });
		Assert.Null(GameCenter.uIMng.GetGui<GuildDungeonPlayerWnd>());
	}
	[Fact]
	public void GuildCallTokenIsUsedOnceThenCoolsDown()
	{
		JoinGuild();
		// Server time is delivered as the current Unix second.
		GameHarness.Deliver(new pt_system_time_d236 { time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
		// Two tokens in the bag, so the second use is refused by cooldown and not by an empty
		// stack.
		GameHarness.Deliver(new pt_item_info_d007 { bag_lev = 1, item_list = new List<item_des> { new item_des { type = 100501, id = 41, num = 2, pos = 1 } } });
		// Opens the backpack, taps the token, picks its first tooltip action, and confirms in
		// CalledGuildWnd, whose input is prefilled with the item id.
		Action useToken = () =>
		{
			GameCenter.uIMng.SwitchToUI(GUIType.BACKPACK);
			GameHarness.Click(GameCenter.uIMng.GetGui<BackPackWnd>().itemUIContainer.girdDic.Values.First(x => x.EQInfo != null && x.EQInfo.EID == 100501).gameObject);
			GameHarness.Click(GameCenter.uIMng.GetGui<EquipmentTooltipWnd>().actionLabs[0].gameObject);
			Assert.Equal("100501", GameCenter.uIMng.GetGui<CalledGuildWnd>().inputLabel.text);
			GameHarness.Click(GameCenter.uIMng.GetGui<CalledGuildWnd>().sureBtn);
		};
		useToken();
		pt_action_int_d003 use = GameHarness.Sent<pt_action_int_d003>();
		// The first use sends ActionUseCallItem with the item type and closes the window.
		Assert.Equal((ChangeNameMng.ActionUseCallItem, 100501UL), ((int)use.action, use.data));
		Assert.Null(GameCenter.uIMng.GetGui<CalledGuildWnd>());
		useToken();
		// The second use shows the cooldown message and sends no use packet.
		Assert.Equal("召集令冷却中，请稍后再用", GameCenter.messageMng.history.Last());
		Assert.DoesNotContain(GameHarness.AllSent(), p => p is pt_action_int_d003);
	}
}
