/*
 * Each test drives the game UI through GameHarness and checks that a window fills its labels,
 * icons and buttons from data rows. A test enters the city, delivers server packets with
 * GameHarness.Deliver, and switches windows through GameCenter.uIMng. It then asserts on the
 * window's widgets. Some tests also click a button and read the packet the client sent back with
 * GameHarness.Sent.
 */
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// The item, rune, rank, entourage, pet, mount, abyss route and VIP rows these jobs read.
/// </summary>
public class ItemAndRouteRowTests
{
	/// <summary>
	/// Only opening the mall is needed: the first ItemUI under the honour header must carry the
	/// Item_Honor sprite.
	/// </summary>
	[Fact]
	public void MallHeaderShowsTheHonourIcon()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.JACKETPOTMALL);
		Assert.Equal("Item_Honor", GameCenter.uIMng.GetGui<JacketPotMallWnd>().honor.GetComponentInChildren<ItemUI>().itemIcon.spriteName);
	}

	[Fact]
	public void EntourageAddExpAboveLevel30ShowsEachPotionsExp()
	{
		// EnterCity(40) starts the player at level 40, so the entourage below can be level 35. Two
		// potions of type 5016 go into bag slot 1 before the window opens.
		GameHarness.EnterCity(40);
		GameHarness.Deliver(new pt_item_info_d007 { item_list = { new item_des { id = 601, type = 5016, num = 2, pos = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE, SubGUIType.ENTOURAGE_BRIEF);
		// An entourage at level 35 with 120 exp; the slider then reads 120 over that level's need
		// of 3500.
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = { new pt_entourage_info_d011 { eType = 1, eLev = 35, eExp = 120, eState = 1 } } });
		EntourageBriefWnd brief = GameCenter.uIMng.GetGui<NewEntourageWnd>().briefWnd;
		GameHarness.Click(brief.addExpBtn.gameObject);
		// Each potion label shows the exp that potion adds, in the order the window lays them out.
		Assert.Equal(new[] { "[b]100", "[b]500", "[b]2000" }, brief.itemAddExp.Select(l => l.text));
		Assert.Equal("[b]120/3500", brief.expSliderNum.text);
		// For this bag and level, the second add-exp button shows and the third stays hidden.
		Assert.True(brief.addExpBtns[1].activeSelf && !brief.addExpBtns[2].activeSelf);
		// The child named CloseAddExpWnd closes the add-exp panel, so addExpObj must end inactive.
		GameHarness.Click(brief.addExpObj.transform.Find("CloseAddExpWnd").gameObject);
		Assert.False(brief.addExpObj.activeSelf);
	}

	[Fact]
	public void LockedRuneOfALevel3SkillShowsItsUnlockItem()
	{
		GameHarness.EnterCity();
		// A level 3 skill whose rune_list holds only 80011; rune 80012, looked up below, is not in
		// that list and so is shown locked.
		GameHarness.Deliver(new pt_usr_skill_list_d01d { skill_list = { new other_usr_skill { skill_id = 80001, skill_lev = 3, rune_id = 80011, rune_list = { 80011 } } } });
		GameCenter.uIMng.SwitchToUI(GUIType.SKILLUPGRADE, SubGUIType.SKILLUPGRUADE);
		SkillSubWnd wnd = GameCenter.uIMng.GetGui<SkillUpgradesWnd>().GetComponentInChildren<SkillSubWnd>();
		// Two frames pass before the click so the skill grid holds its SkillUI.
		GameHarness.Frames(2);
		GameHarness.Click(wnd.skillContainer.grid.GetComponentInChildren<SkillUI>().gameObject);
		// First throws if no shown rune has ID 80012, which fails the test.
		RuneUI rune = wnd.runeUIContainer.GetComponentsInChildren<RuneUI>().First(r => r.CurRuneInfo != null && r.CurRuneInfo.ID == 80012);
		Assert.Equal("爆裂烈焰", rune.runeName.text);
		Assert.Equal("Item_SkillBook", rune.unlockNeedIcon.spriteName);
		Assert.Equal("50", rune.unlockNeeds.text);
	}

	[Fact]
	public void MilitaryPanelListsTheRanksProperties()
	{
		GameHarness.EnterCity();
		// Joining camp 2 before the menu opens is what gives the rank whose properties are listed.
		GameHarness.Deliver(new pt_join_camp_d21c { campid = 2 });
		GameCenter.uIMng.SwitchToUI(GUIType.MENU);
		PropertyWnd wnd = GameCenter.uIMng.GetGui<PropertyWnd>();
		GameHarness.Click(wnd.transform.Find("ShowMilitary").gameObject);
		// Each property is one line of name, plus sign and value, and the whole text carries the
		// [b] prefix once.
		Assert.Equal("[b]攻击     +     20\n生命上限     +     200\n", wnd.militaryPropLab.text);
	}

	[Fact]
	public void PetSkillPageListsTheFoxAndTheWolf()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.PET, SubGUIType.PETSKill);
		// The pets arrive after the page opens. The first has state 2 and must become
		// GameCenter.petMng.CurChosePet.
		GameHarness.Deliver(new pt_pet_d201 { pets = { new pet_info { config_id = 90001, state = 2 }, new pet_info { config_id = 90002 } } });
		PetItemUI[] pets = GameCenter.uIMng.GetGui<NPetWnd>().GetComponentInChildren<PetSkillWnd>().petGrid.GetComponentsInChildren<PetItemUI>();
		Assert.Equal(new[] { "Item_73002", "Item_73003" }, pets.Select(p => p.iconSpr.spriteName));
		Assert.Equal(90001, GameCenter.petMng.CurChosePet.ConfigID);
	}

	[Fact]
	public void MountExpBarHasItsNeedAndTheSecondSkinCanBeChosen()
	{
		GameHarness.EnterCity();
		// Ride exp 90 with current skin 1, and skins 1 and 2 owned.
		GameHarness.Deliver(new pt_ret_ride_info_e111 { ride_id = 7, ride_type = 2, exp = 90, currskin = 1, skin = { new r_skin { type = 1 }, new r_skin { type = 2 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.MOUNT, SubGUIType.MOUNTFEED);
		// The feed page shows exp over the need for this ride, here 90/300.
		Assert.Equal("[b]90/300", GameCenter.uIMng.GetGui<MountWnd>().GetComponentInChildren<MountFeedWnd>(true).expLab.text);
		GameCenter.uIMng.SwitchToUI(GUIType.MOUNT, SubGUIType.MOUNTCHANGE);
		MountChangeWnd wnd = GameCenter.uIMng.GetGui<MountWnd>().GetComponentInChildren<MountChangeWnd>(true);
		// Here prefab index equals skin type: skin 1 is marked in use, skin 2 is not.
		Assert.True(wnd.prefab[1].usingObj.activeSelf && !wnd.prefab[2].usingObj.activeSelf);
		// Earlier packets are taken first, so the Sent below reads the packet from the use click.
		GameHarness.AllSent();
		GameHarness.Click(wnd.prefab[2].useBtn.gameObject);
		// Choosing the second skin sends its type, 2, as data.
		Assert.Equal(2UL, GameHarness.Sent<pt_action_int_d003>().data);
	}

	[Fact]
	public void AbyssAtVip3ShowsTheFatigueCapAndWalkingFliesTowardsIt()
	{
		GameHarness.EnterCity();
		// Both properties go to the main player, oid 1001: VIP level 3 and fatigue 50.
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = {
			new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.VipLevel, data = 3 },
			new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.Tird, data = 50 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.ABYSS);
		AbyssWnd wnd = GameCenter.uIMng.GetGui<AbyssWnd>();
		// At VIP 3 the fatigue label shows 50 over a cap of 180.
		Assert.Equal("50/180", wnd.tirdValue.text);
		GameHarness.AllSent();
		GameHarness.Click(wnd.walkToBtn);
		// Walking needs a few frames before the fly request to point 7 is sent.
		GameHarness.Frames(3);
		Assert.Equal(7, GameHarness.Sent<pt_scene_fly_by_fly_point_c004>().fly_point_id);
	}
}
