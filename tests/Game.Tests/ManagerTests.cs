/*
 * Enters the city through GameHarness and checks two things. Every public static GameCenter field
 * named with Mng, plus previewManager, must be set. A delivered chest packet must fill the chest
 * manager's scene, refresh time, position and info from its item id.
 */
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// The user-info packet creates the main player and every in-game manager; their handlers
/// turn server packets into state.
/// </summary>
public class ManagerTests
{
	[Fact]
	public void UserInfoCreatesEveryManagerOfGameCenter()
	{
		GameHarness.EnterCity();
		// Fields are picked by name, so a new static manager field ending in Mng is covered
		// without editing this test.
		foreach (System.Reflection.FieldInfo f in typeof(GameCenter).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
		{
			if (f.Name.EndsWith("Mng") || f.Name == "previewManager") Assert.True(f.GetValue(null) != null, f.Name + " is not set");
		}
		Assert.Equal("测试者", GameCenter.mainPlayerMng.MainPlayerInfo.Name);
	}

	[Fact]
	public void AbyssChestPacketSetsSceneTimeAndPosition()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_abyss_box_d198 { abyss_box_scene_item_id = 4, time = 90 });
		Assert.Equal(120002, GameCenter.abyssBoxMng.SceneID);
		Assert.Equal(90, GameCenter.abyssBoxMng.BoxRefTime);
		Assert.Equal(new Vector3(60, 0, 18), GameCenter.abyssBoxMng.BoxPosition);
		Assert.Equal("深渊宝箱·高阶", GameCenter.abyssBoxMng.CurAbyssBoxInfo.name);
	}
}
