/*
 * Xunit tests that drive the client's mount, relic, hero (entourage), pet and other-player windows
 * through GameHarness. Each test enters a scene, feeds in server messages with Deliver, opens a
 * window with SwitchToUI, and reads labels and active flags. It then clicks controls and uses Sent
 * to check the request that went out. GameCenter holds the managers and window registry, so a
 * Deliver changes what every window later reads. Because of that shared state, each test sets its
 * own data before opening a window or asserting.
 */
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>Entourages, pets, mounts, relics and the view of another player.</summary>
public class EntourageAndMountTests
{
	/// <summary>
	/// Puts the main player on mount id 7 at level _level by delivering ride info. The info owns
	/// one extra skin of type 1, and _skin picks the current skin, so calling it again with 1 or 0
	/// switches the look both ways.
	/// </summary>
	static void GiveMount(uint _level, uint _skin = 0)
	{
		GameHarness.Deliver(new pt_ret_ride_info_e111 { ride_id = 7, ride_type = _level, exp = 5, currskin = _skin, skin = new List<r_skin> { new r_skin { type = 1 } } });
	}

	[Fact]
	public void MountFeedTenSendsFeedRequest()
	{
		// The item of type 90003 is placed in the bag before the mount arrives, so the feed page
		// has stock when it opens.
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_item_info_d007 { item_list = new List<item_des> { new item_des { id = 501, type = 90003, num = 20, pos = 1 } } });
		GiveMount(2);
		GameCenter.uIMng.SwitchToUI(GUIType.MOUNT, SubGUIType.MOUNTFEED);
		MountFeedWnd feed = GameCenter.uIMng.GetGui<MountWnd>().GetComponentInChildren<MountFeedWnd>(true);
		// The level label follows ride_type, which is 2 here; labels in these windows carry a
		// "[b]" prefix.
		Assert.Equal("[b]2", feed.levelLab.text);
		GameHarness.Click(feed.feedTenBtn.gameObject);
		pt_action_int_d003 pt = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal((int)MountAction.FEEDMOUNT, (int)pt.action);
		// The feed-ten button sends the feed action with the count, 10, as its data rather than an
		// item id.
		Assert.Equal(10UL, pt.data);
	}

	[Fact]
	public void MountFeedAboveOwnLevelShowsMessage()
	{
		// The scene is entered with 2 and the mount is also level 2. No food is delivered. The
		// click must only log a message to messageMng.history.
		GameHarness.EnterCity(2);
		GiveMount(2);
		GameCenter.uIMng.SwitchToUI(GUIType.MOUNT, SubGUIType.MOUNTFEED);
		GameHarness.Click(GameCenter.uIMng.GetGui<MountWnd>().GetComponentInChildren<MountFeedWnd>(true).feedTenBtn.gameObject);
		Assert.Contains("等级不足", GameCenter.messageMng.history);
	}

	/// <summary>
	/// Opens the relic list with four relics. Relic 1 can be taken at level 2 and has 30 chips.
	/// Relic 2 can be taken at level 1 but has only 2 chips. Relics 3 and 4 cannot be taken. Tests
	/// pick rows by index, so this order matters.
	/// </summary>
	static NRelicWnd OpenRelics()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_lost_list_d610 { losts = new List<lost_list> {
			new lost_list { lost_id = 1, can_get = 1, lev = 2, debris_num = 30, recover_lev = 5 }, new lost_list { lost_id = 2, can_get = 1, lev = 1, debris_num = 2 },
			new lost_list { lost_id = 3, debris_num = 4 }, new lost_list { lost_id = 4 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.ANCIENTRELIC);
		return GameCenter.uIMng.GetGui<NRelicWnd>();
	}

	[Fact]
	public void RelicListOpensUpgradeAndSendsUpRequest()
	{
		NRelicWnd wnd = OpenRelics();
		// The first two rows keep the order of delivery and show each relic's lev as "Lv.n".
		Assert.Equal("[b]Lv.2", wnd.relics[0].getNum.text);
		Assert.Equal("[b]Lv.1", wnd.relics[1].getNum.text);
		GameHarness.Click(wnd.relics[0].gameObject);
		NRelicUpWnd up = GameCenter.uIMng.GetGui<NRelicUpWnd>();
		Assert.True(up.IsOpen);
		// The upgrade window shows the first relic's restored name, and its switch red point is
		// off.
		Assert.Equal(("[b]轩辕剑:完整复原", false), (up.fixedRelicName.text, up.swtichBtnRedPoint.activeSelf));
		GameHarness.Click(up.relicUpBtn);
		pt_action_int_d003 pt = GameHarness.Sent<pt_action_int_d003>();
		// The upgrade request carries the relic's lost_id, 1, as its data. Action 1482 is only
		// checked as a number.
		Assert.Equal(1482, (int)pt.action);
		Assert.Equal(1UL, pt.data);
	}

	[Fact]
	public void RelicUpgradeWithTooFewChipsShowsMessage()
	{
		NRelicWnd wnd = OpenRelics();
		// Relic 2 holds only 2 chips, so the upgrade click gives a message instead of a request.
		GameHarness.Click(wnd.relics[1].gameObject);
		GameHarness.Click(GameCenter.uIMng.GetGui<NRelicUpWnd>().relicUpBtn);
		Assert.Contains("遗物碎片不足", GameCenter.messageMng.history);
	}

	static NewEntourageWnd OpenEntourages()
	{
		// Opening the brief page sends ASKALL first. The list only fills after the reply is
		// delivered, so the window is fetched after that.
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE, SubGUIType.ENTOURAGE_BRIEF);
		Assert.Equal((uint)EntourageActionType.ASKALL, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = new List<pt_entourage_info_d011> {
			new pt_entourage_info_d011 { eType = 1, eLev = 10, eGs = 800, eState = 1 }, new pt_entourage_info_d011 { eType = 2, eLev = 5, eGs = 600, eState = 1 } } });
		return GameCenter.uIMng.GetGui<NewEntourageWnd>();
	}

	[Fact]
	public void EntourageListShowsHeroAndSendsFight()
	{
		NewEntourageWnd wnd = OpenEntourages();
		Assert.Equal(2, GameCenter.entourageMng.EntourageDic.Count);
		// Once the list arrives, the name label shows the eType 1 hero, the first delivered.
		Assert.Equal("[b]青衣剑客", wnd.nameLab.text);
		GameHarness.Click(wnd.fightBtn.gameObject);
		pt_action_int_d003 pt = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal((uint)EntourageActionType.ASKTOFIGHT, pt.action);
		// The fight request's data is the hero's eType, 1, not a list index.
		Assert.Equal(1UL, pt.data);
	}

	[Fact]
	public void PetCollectionAsksAndListsBooks()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.PET, SubGUIType.PETCOLLECT);
		// Opening the collection page asks with action 88 before any data exists.
		Assert.Equal(88u, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_pet_collect_d265 { pet_collect_list = new List<pet_coll_info> { new pet_coll_info { config_id = 1, coll_num = 2 }, new pet_coll_info { config_id = 2, coll_num = 5 } } });
		CollectItem[] items = GameCenter.uIMng.GetGui<NPetWnd>().GetComponentInChildren<PetCollectWnd>(true).GetComponentsInChildren<CollectItem>(true);
		Assert.Equal(2, items.Length);
		Assert.Equal("灵兽初识", items[0].collectName.text);
		// Each row shows coll_num over a total from the page's own data. Book 1 reads 2/3 and book
		// 2 reads 5/5, with the rows in delivery order.
		Assert.Equal("[b]2/3", items[0].collectNum.text);
		Assert.Equal("[b]5/5", items[1].collectNum.text);
	}

	[Fact]
	public void OtherPlayerViewAsksAndShowsEquipmentInfo()
	{
		GameHarness.EnterCity();
		// The menu is opened as if from chat for player 2002. The data button then asks for that
		// player's details with the id as the data.
		CheckMenuWnd.OpenMenuByChatWnd(2002, "路人甲", 1, Vector3.zero);
		GameHarness.Click(GameCenter.uIMng.GetGui<CheckMenuWnd>().checkData);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal(2002UL, ask.data);
		// The equipment reply opens OpcEquipWnd by itself; the test never calls SwitchToUI.
		GameHarness.Deliver(new pt_usr_info_equi_d123 { pid = 2002, name = "路人甲", prof = 1, camp = 1, fighting = 4321, item_list = new List<item_des> { new item_des { id = 9, type = 70001, num = 1, pos = 10001 }, new item_des { id = 10, type = 70002, num = 1, pos = 10002 } } });
		OpcEquipWnd wnd = GameCenter.uIMng.GetGui<OpcEquipWnd>();
		Assert.True(wnd.IsOpen);
		Assert.Equal("[b]路人甲", wnd.nameLable.text);
		// The fighting value is shown without the "[b]" prefix that the name label has.
		Assert.Equal("4321", wnd.fightLable.text);
	}

	[Fact]
	public void MountEquipmentUpgradeSendsRequest()
	{
		GameHarness.EnterCity();
		// Five items of type 90037 are placed before the ride info, so the material label can
		// count them.
		GameHarness.Deliver(new pt_item_info_d007 { item_list = new List<item_des> { new item_des { id = 502, type = 90037, num = 5, pos = 2 } } });
		GameHarness.Deliver(new pt_ret_ride_info_e111 { ride_id = 7, ride_type = 2, eq1 = 101, eq2 = 102, eq3 = 103, eq4 = 104, eq5 = 105, eq6 = 206 });
		GameCenter.uIMng.SwitchToUI(GUIType.MOUNT, SubGUIType.MOUNTEQ);
		MountEqWnd eq = GameCenter.uIMng.GetGui<MountWnd>().GetComponentInChildren<MountEqWnd>(true);
		// The material label shows held over needed (5 of 3) in colour markup, so the upgrade
		// button is usable.
		Assert.Equal("[b]坐骑强化石[13ef13]5[-][13ef13]/3", eq.materialLab.text);
		GameHarness.Click(eq.upGradeBtn.gameObject);
		pt_action_int_d003 pt = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal((int)MountAction.UPEQ, (int)pt.action);
		// The upgrade request carries eq1, 101, so the first slot is the one chosen by default.
		Assert.Equal(101UL, pt.data);
	}

	[Fact]
	public void RecruitHeroWithEnoughSoulStonesSendsActivate()
	{
		// This test logs in by hand instead of calling EnterCity so the user info can carry
		// resource_list values. Type 90021 holds 30 and type 90022 holds 4. These become the
		// soul-stone counts on two hero cards.
		GameHarness.Start();
		GameHarness.Connect();
		GameHarness.Deliver(new pt_usr_info_b102 { id = 1001, name = "测试者", prof = 3, level = 30, camp = 1, cur_hp = 500, limit_hp = 500, gold = 100000, money = 1000,
			resource_list = new List<pt_usr_info_b102__resource_list> { new pt_usr_info_b102__resource_list { resource_type = 90021, resource_val = 30 }, new pt_usr_info_b102__resource_list { resource_type = 90022, resource_val = 4 } } });
		// The scene entry request is read and left aside. Only then is the scene load delivered
		// and the main fight window awaited.
		GameHarness.Sent<pt_usr_enter_scene_b003>();
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 1001, x = 10, z = 10 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<MainFightWnd>() != null));
		GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE, SubGUIType.ENTOURAGE_BRIEF);
		// Heroes with only eType set are enough; each card's stone count comes from the resources
		// delivered at login.
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = new List<pt_entourage_info_d011> { new pt_entourage_info_d011 { eType = 1 }, new pt_entourage_info_d011 { eType = 2 } } });
		NewEntourageItem[] items = GameCenter.uIMng.GetGui<NewEntourageWnd>().GetComponentsInChildren<NewEntourageItem>(true);
		// Cards are found by their stone label rather than by index, so the check does not depend
		// on list order.
		NewEntourageItem ready = System.Array.Find(items, x => x.stoneNumLab.text == "[b]30/30");
		// Only the card whose count reaches 30/30 shows its recruit marker. The card at 4/30 keeps
		// it hidden.
		Assert.True(ready.canGetObj.activeSelf);
		Assert.False(System.Array.Find(items, x => x.stoneNumLab.text == "[b]4/30").canGetObj.activeSelf);
		// AllSent is called before the click, so the next Sent reads the message the click
		// produced and not earlier traffic.
		GameHarness.AllSent();
		GameHarness.Click(ready.canGetObj);
		pt_action_int_d003 pt = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal((uint)EntourageActionType.ASKACTIVE, pt.action);
		// Activation sends the hero's eType, 1, as its data.
		Assert.Equal(1UL, pt.data);
	}

	[Fact]
	public void MountRideBroadcastMountsAndDismountsPlayer()
	{
		GameHarness.EnterCity();
		// uid 1001 matches the main player's id, so this broadcast changes the player's own mount
		// state. A ride_state of 1 means riding and 0 means not.
		GameHarness.Deliver(new pt_broadcast_ride_info_e114 { uid = 1001, ride_type = 2, ride_state = 1 });
		MountInfo mount = GameCenter.mainPlayerMng.MainPlayerInfo.CurMountInfo;
		Assert.True(mount.IsRiding);
		GameHarness.Deliver(new pt_broadcast_ride_info_e114 { uid = 1001, ride_type = 2, ride_state = 0 });
		// CurMountInfo is read again here instead of reusing the local mount, so the check holds
		// even if the broadcast replaces the object.
		Assert.False(GameCenter.mainPlayerMng.MainPlayerInfo.CurMountInfo.IsRiding);
	}

	[Fact]
	public void MountLooksListOwnedSkinAndSendsChange()
	{
		GameHarness.EnterCity();
		GiveMount(2);
		GameCenter.uIMng.SwitchToUI(GUIType.MOUNT, SubGUIType.MOUNTCHANGE);
		MountChangeWnd wnd = GameCenter.uIMng.GetGui<MountWnd>().GetComponentInChildren<MountChangeWnd>(true);
		// The GS label shows 120 for a level 2 mount with the current skin 0.
		Assert.Equal("120", wnd.gsLab.text);
		// Skin slot 0 is in use, slot 1 has a use button because skin type 1 is owned, and slot 2
		// is marked not owned.
		Assert.True(wnd.prefab[0].usingObj.activeSelf);
		Assert.True(wnd.prefab[2].notGetObj.activeSelf);
		Assert.True(wnd.prefab[1].useBtn.gameObject.activeSelf);
		GameHarness.Click(wnd.prefab[1].useBtn.gameObject);
		pt_action_int_d003 pt = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal((int)MountAction.CHANGEMOUNT, (int)pt.action);
		// The change request sends the chosen skin type, 1.
		Assert.Equal(1UL, pt.data);
		// Ride info with currskin 1 renames the current mount, and a later delivery with currskin
		// 0 names it back. So the name follows the latest ride info.
		GiveMount(2, 1);
		Assert.Equal("赤焰", GameCenter.mountMng.CurMountInfo.Name);
		GiveMount(2);
		Assert.Equal("追风", GameCenter.mountMng.CurMountInfo.Name);
		// uid 99 is not the main player, so its broadcast must leave CurUse at 0.
		GameHarness.Deliver(new pt_broadcast_ride_info_e114 { uid = 99, currskin = 1 });
		Assert.Equal(0, GameCenter.mountMng.CurUse);
	}

	[Fact]
	public void HeroAwakeListsStarRewardsAndClaimsReachedOne()
	{
		GameHarness.EnterCity();
		// The activity time is delivered before the window opens, so the countdown label is active
		// on first show.
		GameHarness.Deliver(new pt_hero_equip_activity_time_d605 { time = 3600 });
		GameCenter.uIMng.SwitchToUI(GUIType.HEROAWAKE);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		// Opening asks with action 1410 and reward type 7; the numbers are only checked as given.
		Assert.Equal(new ulong[] { 1410, 7 }, new[] { (ulong)ask.action, ask.data });
		// Only reward 90001 is listed, with state 0. The page still builds two rows from its own
		// data, one per star goal.
		GameHarness.Deliver(new pt_hero_equip_reward_info_d603 { rewards_type = 7, rewards = { new reward_state_info { id = 90001, state = 0 } } });
		HeroAwakeWnd wnd = GameCenter.uIMng.GetGui<HeroAwakeWnd>();
		Assert.True(wnd.timeLab.gameObject.activeSelf);
		EquipHeroItem[] rows = wnd.grid.GetComponentsInChildren<EquipHeroItem>();
		Assert.Equal(new[] { "[b]任意佣兵升到3星", "[b]任意佣兵升到5星" }, System.Array.ConvertAll(rows, r => r.des.text));
		// The first row's reward item shows EID 10001. The first row offers a receive button and
		// the second a waiting button.
		Assert.Equal(10001, rows[0].grid.GetComponentInChildren<ItemUI>().EQInfo.EID);
		Assert.True(rows[0].receiveBtn.activeSelf && rows[1].waitBtn.activeSelf);
		GameHarness.Click(rows[0].receiveBtn);
		pt_action_two_int_d012 claim = GameHarness.Sent<pt_action_two_int_d012>();
		// The claim carries the action, the reward type 7 and the reward id 90001, in that order.
		Assert.Equal(new ulong[] { 1411, 7, 90001 }, new[] { (ulong)claim.action, claim.data_One, claim.data_Two });
		// The success reply flips the same row object in place: hasGot shows and the receive
		// button hides.
		GameHarness.Deliver(new pt_hero_equip_reward_succ_d604 { rewards_type = 7, id = 90001 });
		Assert.True(rows[0].hasGot.activeSelf && !rows[0].receiveBtn.activeSelf);
	}

	[Fact]
	public void PetOutAppearsBesideThePlayerAndFollowsHim()
	{
		GameHarness.EnterCity();
		// A pet whose uid is the main player's becomes curMainPet. It is also stored in the stage
		// under ObjectType.Pet with its pet_id.
		GameHarness.Deliver(new pt_scene_add_pet_c007 { pet_list = { new pet_list { pet_id = 5001, pet_type = 90001, uid = 1001 } } });
		Pet pet = GameCenter.curMainPet;
		Assert.Equal(5001UL, pet.id);
		Assert.Same(pet, GameCenter.curGameStage.GetObject(ObjectType.Pet, 5001));
		MainPlayer player = GameCenter.curMainPlayer;
		// The pet must spawn within 2 units of the player.
		Assert.True(Vector3.Distance(pet.transform.position, player.transform.position) < 2f);
		player.MoveTo(player.transform.position + new Vector3(12f, 0f, 0f));
		// After a 12-unit move on x, the pet must be within 3 units and past x 18 inside the time
		// limit, so a pet that stays near its spawn fails.
		Assert.True(GameHarness.RunUntil(() => Vector3.Distance(pet.transform.position, player.transform.position) < 3f && pet.transform.position.x > 18f, 5f));
	}

	[Fact]
	public void EntourageFightBarShowsHeroSentOutAndOpensEntourages()
	{
		GameHarness.EnterCity();
		EntourageFightWnd bar = GameCenter.uIMng.GetGui<EntourageFightWnd>();
		// With no hero fighting, the bar shows level 0.
		Assert.Equal("[b]0", bar.lvLab.text);
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = new List<pt_entourage_info_d011> {
			new pt_entourage_info_d011 { eType = 1, eLev = 10, eState = 1 }, new pt_entourage_info_d011 { eType = 2, eLev = 5, eState = 1 } } });
		// A single hero update for eType 2 marks it as fighting with an HP limit of 800. The bar
		// then shows that hero's level, 5, and a full HP fill of 1.
		GameHarness.Deliver(new pt_entourage_info_d011 { eType = 2, eLev = 5, eState = 2, fightType = (int)FightType.FIGHTING,
			property_list = { new pt_entourage_info_d011__property_list { propertyId = (int)ActorPropertyTag.HPLIMIT, propertyVal = 800 } } });
		Assert.Equal("[b]5", bar.lvLab.text);
		Assert.Equal(1f, bar.hpSpr.fillAmount);
		// The fight prompt icon hides once a hero is out, and the hero button opens
		// EntourageMainWnd.
		Assert.False(bar.clickFightIcon.activeSelf);
		GameHarness.Click(bar.entourageBtn);
		Assert.True(GameCenter.uIMng.GetGui<EntourageMainWnd>().IsOpen);
	}

	[Fact]
	public void EntourageListPutsStrongerOwnedHeroFirst()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE, SubGUIType.ENTOURAGE_BRIEF);
		// An empty list leaves the fight button hidden, so the page copes with zero heroes.
		GameHarness.Deliver(new pt_entourage_list_d010());
		Assert.False(GameCenter.uIMng.GetGui<NewEntourageWnd>().fightBtn.gameObject.activeSelf);
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = new List<pt_entourage_info_d011> {
			new pt_entourage_info_d011 { eType = 1, eLev = 10, eGs = 600, eState = 1 }, new pt_entourage_info_d011 { eType = 2, eLev = 5, eGs = 900, eState = 1 } } });
		NewEntourageItem[] items = GameCenter.uIMng.GetGui<NewEntourageWnd>().uiFather.GetComponentsInChildren<NewEntourageItem>(true);
		// Hero 2 is listed first, so order goes by GS and not by level.
		Assert.Equal(new[] { "[b]5", "[b]10" }, System.Array.ConvertAll(items, x => x.lvLab.text));
	}

	[Fact]
	public void PetSkillPageListsPetsAndShowsChosenPetsBooks()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.PET, SubGUIType.PETSKill);
		// The skill page asks with action 11, the same request as the growth page.
		Assert.Equal(11u, GameHarness.Sent<pt_action_d002>().action);
		// The first pet is in state 2 and has three book slots; slot 3 has no book. The second pet
		// is in state 0 and has none.
		pt_pet_d201 list = new pt_pet_d201 { pets = {
			new pet_info { config_id = 70301, state = 2, books = { new pet_skill_books { id = 1, book = 92001 }, new pet_skill_books { id = 2, book = 92002 }, new pet_skill_books { id = 3 } } },
			new pet_info { config_id = 70302, state = 0 } } };
		GameHarness.Deliver(list);
		PetSkillWnd wnd = GameCenter.uIMng.GetGui<NPetWnd>().GetComponentInChildren<PetSkillWnd>();
		PetItemUI[] pets = wnd.petGrid.GetComponentsInChildren<PetItemUI>();
		// Without the needed item, the unowned pet's obtain marker stays hidden.
		Assert.False(pets[1].canGetThisPet.activeSelf);
		GameHarness.Deliver(new pt_item_info_d007 { item_list = new List<item_des> { new item_des { id = 503, type = 70312, num = 1, pos = 3 } } });
		// The same list is delivered again after the item arrives, so the page rebuilds. The
		// second pet's obtain marker then shows.
		GameHarness.Deliver(list);
		Assert.True(pets[0].isUsing.activeSelf && pets[1].canGetThisPet.activeSelf);
		Assert.Equal(new[] { "[b]护主兽魂书", "[b]嗜血兽魂书" }, new[] { wnd.skills[0].skillName.text, wnd.skills[1].skillName.text });
		// The rim of the second book is mostly red, within 0.2 of 1.
		Assert.Equal(1f, wnd.skills[1].petSkillRim.color.r, 0.2f);
		// A slot without a book shows a lock and hides its icon.
		Assert.True(wnd.skills[2].skillLock.activeSelf && !wnd.skills[2].petSkillIcon.gameObject.activeSelf);
		GameHarness.Click(pets[1].petObj);
		// Clicking a pet makes it petMng.CurChosePet and redraws the book slots for that pet; it
		// has no books, so slot 1 locks.
		Assert.Equal(70302, GameCenter.petMng.CurChosePet.ConfigID);
		Assert.True(wnd.skills[0].skillLock.activeSelf);
		GameHarness.Click(pets[1].canGetThisPet);
		pt_action_int_d003 pt = GameHarness.Sent<pt_action_int_d003>();
		// The obtain request carries the item type 70312, not the pet's config id.
		Assert.Equal(new ulong[] { 31, 70312 }, new[] { (ulong)pt.action, pt.data });
	}

	[Fact]
	public void EntourageFettersPageShowsHeroPropertiesAndFollowsUpdates()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE, SubGUIType.ENTOURAGE_FETTERS);
		// Only hero 1 carries properties: an HP limit of 900 and attack of 120.
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = new List<pt_entourage_info_d011> {
			new pt_entourage_info_d011 { eType = 1, eLev = 10, eGs = 800, eState = 1, property_list = { new pt_entourage_info_d011__property_list { propertyId = (int)ActorPropertyTag.HPLIMIT, propertyVal = 900 }, new pt_entourage_info_d011__property_list { propertyId = (int)ActorPropertyTag.ATK, propertyVal = 120 } } },
			new pt_entourage_info_d011 { eType = 2, eLev = 5, eGs = 600, eState = 1 } } });
		EntouragePropWnd prop = GameCenter.uIMng.GetGui<NewEntourageWnd>().GetComponentInChildren<EntourageFettersWnd>().propWnd;
		Assert.True(prop.IsOpen);
		Assert.Equal("[b]900", prop.HPLabel.text);
		// propValueList joins the values with a newline after each, the trailing one included.
		Assert.Equal("[b]900\n120\n", prop.propValueList.text);
		// A single hero update with attack 150 refreshes the open property window in place.
		GameHarness.Deliver(new pt_entourage_info_d011 { eType = 1, eLev = 10, eGs = 800, eState = 1, property_list = { new pt_entourage_info_d011__property_list { propertyId = (int)ActorPropertyTag.HPLIMIT, propertyVal = 900 }, new pt_entourage_info_d011__property_list { propertyId = (int)ActorPropertyTag.ATK, propertyVal = 150 } } });
		Assert.Equal("[b]900\n150\n", prop.propValueList.text);
	}

	[Fact]
	public void EntourageSkillAndMasteryTabsShowSkillsAndSendMasteryUp()
	{
		GameHarness.EnterCity();
		// Items of types 93001 and 93002 are placed with counts 3 and 5. A task list is delivered
		// before the window opens.
		GameHarness.Deliver(new pt_item_info_d007 { item_list = new List<item_des> { new item_des { id = 601, type = 93001, num = 3, pos = 1 }, new item_des { id = 602, type = 93002, num = 5, pos = 2 } } });
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { new task_list_info { taskid = 1, taskstep = 1, state = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE, SubGUIType.ENTOURAGE_BRIEF);
		// The hero holds skill 80001 at level 2 and six properties of 100 each. Its mastery list
		// then sets mastery 1 to level 1.
		pt_entourage_info_d011 hero = new pt_entourage_info_d011 { eType = 93001, eLev = 30, eGs = 800, eState = 1, skill_list = { new skill_list { skillId = 80001, skillLev = 2 } } };
		foreach (ActorPropertyTag tag in new[] { ActorPropertyTag.HPLIMIT, ActorPropertyTag.ATK, ActorPropertyTag.DEF, ActorPropertyTag.CRI, ActorPropertyTag.TOUGH, ActorPropertyTag.DEFIGNORE })
			hero.property_list.Add(new pt_entourage_info_d011__property_list { propertyId = (int)tag, propertyVal = 100 });
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = { hero } });
		GameHarness.Deliver(new pt_entourage_mastery_grow_d199 { entourage_mastery_info = { new entourage_mastery_info { entourage_type = 93001, entourage_mastery_list = { new entourage_mastery_list { mastery_id = 1, mastery_lev = 1 } } } } });
		NewEntourageWnd wnd = GameCenter.uIMng.GetGui<NewEntourageWnd>();
		// toggleArray[1] is the skill tab. Its second skill is unlearned, so it shows level 0 and
		// is locked.
		GameHarness.Click(wnd.toggleArray[1].gameObject);
		EntourageSkillBtn[] skills = wnd.skillWnd.uiFather.GetComponentsInChildren<EntourageSkillBtn>();
		Assert.Equal(new[] { "[b]烈焰斩[b]2", "[b]冰霜护盾[b]0" }, System.Array.ConvertAll(skills, x => x.skillNameLab.text + x.skillLv.text));
		Assert.True(skills[1].skillLockObj.activeSelf && !skills[0].skillLockObj.activeSelf);
		GameHarness.Click(wnd.toggleArray[3].gameObject);
		EntourageMasteryWnd m = wnd.masteryWnd;
		// On the mastery tab (toggleArray[3]), the total level is 1. Mastery 1 gives HP limit +2%
		// and unlearned mastery 2 gives attack +0%. The material label shows 5 held against 2
		// needed.
		Assert.Equal(new[] { "1", "[b]生命上限+2%", "[b]攻击+0%", "[b][B3EE3A]5[-]/2" }, new[] { m.totalLev.text, m.prefab[0].propLab.text, m.prefab[1].propLab.text, m.reqItemOneNum.text });
		GameHarness.Click(m.prefab[0].selfBtn);
		// Selecting mastery 1 previews its next level as +4%.
		Assert.Equal("[b]生命上限+4%", m.upNextValue[0].text);
		GameHarness.AllSent();
		GameHarness.Click(m.upBtn);
		pt_action_two_int_d012 up = GameHarness.Sent<pt_action_two_int_d012>();
		// The mastery-up request sends the hero's eType, 93001, and the selected mastery id, 1.
		Assert.Equal(new ulong[] { (ulong)EntourageActionType.CLIENT_ENTOURAGE_MASTERY_UP, 93001, 1 }, new[] { (ulong)up.action, up.data_One, up.data_Two });
	}

	[Fact]
	public void OtherPlayerViewTabsShowMountPetSkillsEntouragesAndRelics()
	{
		GameHarness.EnterCity();
		CheckMenuWnd.OpenMenuByChatWnd(2002, "路人甲", 1, Vector3.zero);
		GameHarness.Click(GameCenter.uIMng.GetGui<CheckMenuWnd>().checkData);
		// The details come as four messages: equipment, mount, pet, and one for skills, relics and
		// heroes. All four are delivered before any tab opens.
		GameHarness.Deliver(new pt_usr_info_equi_d123 { pid = 2002, name = "路人甲", prof = 1, camp = 1, fighting = 4321 });
		GameHarness.Deliver(new pt_usr_info_mount_d176 { mount_id = 3, illusion_id = 1, illusion = { new illusion_list { illusion_id = 1 } }, equip = { new mount_equip_list { equip_id = 101 }, new mount_equip_list { equip_id = 102 } } });
		GameHarness.Deliver(new pt_usr_info_pet_d177 { use_pet = 70301, other_pet_list = { new other_pet_list { pet_id = 70301 }, new other_pet_list { pet_id = 70302 } }, pet_property_list = { new pet_property_list { property_id = 13, property_val = 300 }, new pet_property_list { property_id = 1, property_val = 40 }, new pet_property_list { property_id = 7, property_val = 30 }, new pet_property_list { property_id = 5, property_val = 20 } } });
		GameHarness.Deliver(new pt_usr_info_other_d17e { pid = 2002, prof = 1, atk = 50, furnace = 7, skill_list = { new other_usr_skill { skill_id = 80001, skill_lev = 3 }, new other_usr_skill { skill_id = 80002, skill_lev = 1 } },
			lost_item_list = { new lost_item_info { lost_item_type = 1, lost_item_lev = 2, lost_item_state = 2 }, new lost_item_info { lost_item_type = 2, lost_item_lev = 1, lost_item_state = 1 } },
			entourage_list = { new entourage_info_list { etype = 1, lev = 10, egs = 800 }, new entourage_info_list { etype = 2, lev = 5, egs = 600 } } });
		OpcEquipWnd wnd = GameCenter.uIMng.GetGui<OpcEquipWnd>();
		GameCenter.uIMng.SwitchToUI(GUIType.PREVIEWOTHERS, SubGUIType.PREVIEWMOUNT);
		OpcMountSub mount = wnd.GetComponentInChildren<OpcMountSub>();
		// The tab lists the owned illusions and marks illusion 1 as in use. mountLev shows
		// mount_id, 3.
		Assert.Contains(mount.grid.GetComponentsInChildren<MountItemSingle>(), x => x.nameLab.text.EndsWith("赤焰") && x.usingObj.activeSelf);
		Assert.Equal(new[] { "3", "攻击", "300", "10%" }, new[] { mount.mountLev.text, mount.propName[0].text, mount.upAddProp[0].text, mount.equipProp[0].text });
		GameCenter.uIMng.SwitchToUI(GUIType.PREVIEWOTHERS, SubGUIType.PREVIEWPET);
		OpcPetSub pet = wnd.GetComponentInChildren<OpcPetSub>();
		// Switching to the pet tab closes the mount tab.
		Assert.False(mount.IsOpen);
		Assert.Contains(pet.grid.GetComponentsInChildren<PetItemSingle>(), x => x.petName.text == "火灵" && x.hasActing.activeSelf);
		// The first pet row is property 13, the first delivered, and shows 300 against a limit of
		// 3000.
		Assert.Equal("生命上限 300/3000", pet.propName[0].text + " " + pet.valueLab[0].text);
		GameCenter.uIMng.SwitchToUI(GUIType.PREVIEWOTHERS, SubGUIType.PREVIEWSKILL);
		OpcSkillSub skill = wnd.GetComponentInChildren<OpcSkillSub>();
		// Skills are listed in delivery order with their levels. The furnace label shows the
		// furnace value, 7.
		Assert.Equal(new[] { "基础烈焰3", "基础冰霜1" }, System.Array.ConvertAll(skill.grid.GetComponentsInChildren<SkillItemSingle>(), x => x.skillName.text + x.skillLv.text));
		Assert.Equal("7", skill.furnaceLab.text);
		GameCenter.uIMng.SwitchToUI(GUIType.PREVIEWOTHERS, SubGUIType.PREVIEWENTOURAGE);
		Assert.Equal(new[] { "青衣剑客10 800", "紫霞仙子5 600" }, System.Array.ConvertAll(wnd.GetComponentInChildren<OPCEntourageSub>().grid.GetComponentsInChildren<EntourageSingle>(), x => x.nameLab.text + x.levLab.text + " " + x.fightLab.text));
		GameCenter.uIMng.SwitchToUI(GUIType.PREVIEWOTHERS, SubGUIType.PREVIEWRELIC);
		OPCRelicSub relic = wnd.GetComponentInChildren<OPCRelicSub>();
		// A relic's active marker is on only for lost_item_state 2. The detail name shows the
		// first relic.
		Assert.Equal(new[] { "轩辕剑2True", "昊天塔1False" }, System.Array.ConvertAll(relic.grid.GetComponentsInChildren<RelicItemSingle>(), x => x.relicName.text + x.relicLv.text + x.activeObj.activeSelf));
		Assert.Equal("[b]轩辕剑", relic.nameLab.text);
	}

	[Fact]
	public void PetGrowthPageShowsChosenPetsGrowthAndFeedsIt()
	{
		GameHarness.EnterCity();
		// Materials are placed for two of the three growth slots: 4 of type 93003 and 2 of type
		// 93005.
		GameHarness.Deliver(new pt_item_info_d007 { item_list = new List<item_des> { new item_des { id = 611, type = 93003, num = 4, pos = 1 }, new item_des { id = 612, type = 93005, num = 2, pos = 2 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.PET, SubGUIType.PETFOUDATION);
		Assert.Equal(11u, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_pet_d201 { pets = {
			new pet_info { config_id = 70301, state = 2, fighting = 900, prop1 = 13, value1 = 300, prop2 = 1, value2 = 250, prop3 = 7, value3 = 150, prop4 = 5, value4 = 100 },
			new pet_info { config_id = 70302, state = 0 } } });
		PetGrowWnd grow = GameCenter.uIMng.GetGui<NPetWnd>().GetComponentInChildren<PetGrowWnd>();
		// The growth page shows the active pet's first property as 300 of 1000. It also shows the
		// three material counts (0 for the one not held) and fighting 900.
		Assert.Equal(new[] { "生命上限", "300/1000", "200/200", "4", "0", "2", "900" }, new[] { grow.PropLabel1.text, grow.PropValue1.text, grow.PropValue2.text, grow.metiresNumOne.text, grow.metiresNumTwo.text, grow.metiresNumThree.text, grow.fightShow.text });
		// The second material's collider is off because none is held.
		Assert.False(grow.exTwo.GetComponent<BoxCollider>().enabled);
		// Feeding is triggered by sending OnPress true then false, which is how a press and
		// release reach the button.
		grow.exOne.SendMessage("OnPress", true);
		grow.exOne.SendMessage("OnPress", false);
		pt_action_two_int_d012 feed = GameHarness.Sent<pt_action_two_int_d012>();
		// The feed request sends action 51, the pet's config id and the material slot, 1.
		Assert.Equal(new ulong[] { 51, 70301, 1 }, new[] { (ulong)feed.action, feed.data_One, feed.data_Two });
		// The updated pet list refreshes the growth labels in place, to 340 and 950.
		GameHarness.Deliver(new pt_pet_d201 { pets = { new pet_info { config_id = 70301, state = 2, fighting = 950, prop1 = 13, value1 = 340, prop2 = 1, value2 = 250, prop3 = 7, value3 = 150, prop4 = 5, value4 = 100 } } });
		Assert.Equal("340/1000 950", grow.PropValue1.text + " " + grow.fightShow.text);
	}
}
