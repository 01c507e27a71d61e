/*
 * Checks joins between windows after a fresh city entry: which revive window a death opens in
 * different scenes, taking off a worn item from its tip, claiming a mail attachment, the chat
 * recent list, the little map name, the default camp at character creation, the country war top
 * bar and the confirmation dialog of the jackpot mall. Two helpers move the player between scenes
 * and set hit points by delivering the packets the server would send. Each test then checks the
 * window state or the packet the client sent in reply.
 */
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// Joins and slips seen when playing (revive windows by scene, taking off
/// worn equipment, mail attachments, recent contacts, little map name, default camp, war top bar
/// buffs, message dialog).
/// </summary>
public class GameplayJoinTests
{
	/// <summary>
	/// Loads a scene at (5, 5) and waits until the stage reports that scene and a main player
	/// exists again, so later steps act on the new scene.
	/// </summary>
	static void EnterScene(int _scene)
	{
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = (uint)_scene, x = 5, z = 5 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.curGameStage.SceneID == _scene && GameCenter.curMainPlayer != null));
	}

	/// <summary>
	/// Sets current hit points through a property packet for object 1001, the id EnterCity gives
	/// the main player; two frames let the handlers react, such as opening a revive window at 0.
	/// </summary>
	static void SetHp(uint _hp)
	{
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.CurHP, data = _hp } } });
		GameHarness.Frames(2);
	}

	[Fact]
	public void DyingInADungeonOpensTheDungeonReviveAndInAGuildDungeonTheGuildRevive()
	{
		GameHarness.EnterCity();
		EnterScene(2001);
		SetHp(0);
		// In scene 2001 the dungeon revive window opens and the general one does not.
		Assert.True(GameCenter.uIMng.GetGui<DungeonRebornWnd>().IsOpen);
		Assert.Null(GameCenter.uIMng.GetGui<RebornWnd>());
		// Closing the window and restoring hit points first keeps the second death apart from the
		// first.
		GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONDEADWND);
		SetHp(500);
		EnterScene(100001);
		SetHp(0);
		// In scene 100001 the guild revive window opens, with neither of the other two.
		Assert.True(GameCenter.uIMng.GetGui<GuildRebornWnd>().IsOpen);
		Assert.Null(GameCenter.uIMng.GetGui<DungeonRebornWnd>());
		Assert.Null(GameCenter.uIMng.GetGui<RebornWnd>());
	}

	[Fact]
	public void WornEquipmentTipTakesItOff()
	{
		GameHarness.EnterCity();
		// The sword at pos 10001 is the worn one, the helmet at pos 2 lies in the bag;
		// equipItems[0] shows the worn sword.
		GameHarness.Deliver(new pt_item_info_d007 { bag_lev = 1, item_list = { new item_des { type = 70001, id = 1, num = 1, pos = 10001 }, new item_des { type = 70002, id = 2, num = 1, pos = 2 } } });
		GameHarness.Click(GameCenter.uIMng.GetGui<CharacterWnd>().CharacterButton);
		GameHarness.Click(GameCenter.uIMng.GetGui<PropertyWnd>().equipItems[0].gameObject);
		EquipmentTooltipWnd tip = GameCenter.uIMng.GetGui<EquipmentTooltipWnd>();
		// A worn item's tip offers exactly one active action.
		Assert.Equal(new[] { "卸下" }, tip.actionLabs.Where(l => l.gameObject.activeSelf).Select(l => l.text));
		// Drains earlier requests so Sent reads the one this click causes.
		GameHarness.AllSent();
		GameHarness.Click(tip.actionLabs[0].gameObject);
		pt_action_int_d003 off = GameHarness.Sent<pt_action_int_d003>();
		// The data is the worn sword's instance id 1; the tip closes after the click.
		Assert.Equal((1016, 1UL), ((int)off.action, off.data));
		Assert.Null(GameCenter.uIMng.GetGui<EquipmentTooltipWnd>());
	}

	[Fact]
	public void MailAttachmentIsAskedForAndTakenOnTheServersAnswer()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.MAILBOX);
		// The mail is read already and has one attachment, so selecting its row shows the take
		// button.
		GameHarness.Deliver(new pt_mail_list_d1a3 { mail_info = { new mail_info { id = 2, title = "公会奖励", readed = 1, item_list = { new item_list { item_id = 10001, item_num = 2 } } } } });
		MailBoxWnd wnd = GameCenter.uIMng.GetGui<MailBoxWnd>();
		MailItem row = wnd.grid.GetComponentInChildren<MailItem>();
		GameHarness.Click(row.toggle.gameObject);
		Assert.True(wnd.getAttachmentBtn.activeSelf);
		GameHarness.Click(wnd.getAttachmentBtn);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		// The ask goes out first; the view clears the attachment only when the got packet for mail
		// 2 arrives.
		Assert.Equal((MailBoxMng.ActionGetAttachment, 2UL), ((int)ask.action, ask.data));
		GameHarness.Deliver(new pt_mail_attachment_got_d1a4 { mail_id = 2 });
		Assert.False(row.containerAttachmentTip.gameObject.activeSelf);
		Assert.False(wnd.getAttachmentBtn.activeSelf);
		Assert.Empty(wnd.attachments.girdDic.Values.Where(i => i.gameObject.activeSelf && i.EQInfo != null));
	}

	[Fact]
	public void ChatRecentContactsListAFriendAddedDuringTheSession()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.FRIEND);
		// Friends arrive in two packets with different add_or_remove values; the row clicked below
		// is the one from the second packet.
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 1, friends_info = { new friends_info { uid = 7, name = "甲", lev = 20, state = 1, scene_id = 1001 } } });
		GameHarness.Deliver(new pt_friends_info_d107 { add_or_remove = 3, friends_info = { new friends_info { uid = 8, name = "乙", lev = 25, state = 1, scene_id = 1001 } } });
		NewFriendMainWnd friends = GameCenter.uIMng.GetGui<NewFriendMainWnd>();
		GameHarness.Click(friends.friendsSubWnd.GetComponentsInChildren<MyFriendItem>().First(i => i.personname.text == "[b]乙").friendsObj);
		// Opening chat from that friend's row puts the friend into the chat window's recent list.
		GameHarness.Click(friends.chatBtn);
		MyFriendsLately recent = GameCenter.uIMng.GetGui<ChatWnd>().latelyGrid.GetComponentInChildren<MyFriendsLately>();
		Assert.Equal("[b]乙", recent.personname.text);
	}

	[Fact]
	public void LittleMapShowsTheNewScenesName()
	{
		GameHarness.EnterCity();
		Assert.Equal("王城", GameCenter.uIMng.GetGui<LittleMapWnd>().sceneName.text);
		EnterScene(1002);
		// The label follows the scene change instead of keeping the city's name.
		Assert.Equal("落日平原", GameCenter.uIMng.GetGui<LittleMapWnd>().sceneName.text);
	}

	[Fact]
	public void NewCharacterWithoutACampChoiceGetsACampTheTablesHold()
	{
		// No EnterCity: after a login result the character creation window is open instead of the
		// city.
		GameHarness.Start();
		GameHarness.Connect();
		GameHarness.Deliver(new pt_usr_login_result_b101 { result = 0, user_id = 5 });
		CreateCharWnd create = GameCenter.uIMng.GetGui<CreateCharWnd>();
		// The blue camp toggle starts on and its description shows, though nothing was picked.
		Assert.True(create.campBlue.GetComponent<UIToggle>().value);
		Assert.Equal("联盟：守护西境的骑士们", create.campDes.text);
		create.newNameField.value = "勇者";
		GameHarness.Click(create.enterBtn);
		// The default choice goes out as camp 2 in the create request.
		Assert.Equal(2u, GameHarness.Sent<pt_req_create_usr_b002>().camp);
	}

	[Fact]
	public void CountryWarTopBarShowsBothSidesBuffs()
	{
		GameHarness.EnterCity();
		// The camp is set to 3 before entering scene 11001, where the top bar window is read.
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 3 });
		EnterScene(11001);
		CountryTopWnd top = GameCenter.uIMng.GetGui<CountryTopWnd>();
		GameHarness.Deliver(new pt_national_war_show_info_d23d { def_buff_num = 1, hp_rate = 45, time = 300 });
		// One side shows def_buff_num 1 from the packet; the other label shows 3, a value this
		// packet does not carry.
		Assert.Equal(("[b]1", "[b]3"), (top.unionBuffNum.text, top.tripeBuffNum.text));
	}

	[Fact]
	public void JackpotMallConfirmationShowsAfterAnAnsweredDialog()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.RANDCHEST);
		GameHarness.Click(GameCenter.uIMng.GetGui<RandomChestWnd>().mallBtn);
		// An Emblem of 100 and a store 13 with one cell holding config 139001 give the mall
		// something to buy with and to buy.
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.Emblem, data = 100 } } });
		GameHarness.Deliver(new pt_store_info_d033 { store_id = 13, cell_list = { new store_cell_info { cell_id = 1, config_id = 139001 } } });
		JacketPotMallWnd mall = GameCenter.uIMng.GetGui<JacketPotMallWnd>();
		GameHarness.Click(mall.refreshBtn.gameObject);
		MessageWnd msg = GameCenter.uIMng.GetGui<MessageWnd>();
		// Refresh opens a dialog with a cancel button.
		Assert.True(msg.cancelBtn.activeInHierarchy);
		GameHarness.Click(msg.cancelBtn);
		// After cancel the dialog label and both buttons are hidden.
		Assert.False(msg.dialogLab.gameObject.activeInHierarchy || msg.okBtn.activeInHierarchy || msg.cancelBtn.activeInHierarchy);
		GameHarness.Click(mall.confirmBtn.gameObject);
		// Confirm must show the dialog again with its own text, price 30 included.
		Assert.True(msg.dialogLab.gameObject.activeInHierarchy);
		Assert.Equal("确定花费[b]30奖章购买吗？", msg.dialogLab.text);
		// Drains earlier requests so Sent reads the buy that the ok click sends; the dialog then
		// hides.
		GameHarness.AllSent();
		GameHarness.Click(msg.okBtn);
		Assert.Equal(13u, GameHarness.Sent<pt_store_buy_d034>().store_id);
		Assert.False(msg.dialogLab.gameObject.activeInHierarchy);
	}
}
