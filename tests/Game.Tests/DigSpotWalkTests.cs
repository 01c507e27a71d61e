/*
 * Enters scene 1002, delivers a dig record, then clicks the first adventure row of the task team
 * window and expects the main player to walk to the spot before the dig window opens.
 */
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// The dig-list row walks to the dig spot.
/// </summary>
public class DigSpotWalkTests
{
	[Fact]
	public void DigRowWalksToTheSpotAndOpensTheDigWindowThere()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 1002, x = 10, z = 10 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.curGameStage.SceneID == 1002 && GameCenter.curMainPlayer != null));
		GameHarness.Deliver(new pt_archaeology_d130 { archaeology_id = 2, archaeology_time = 1 });
		GameHarness.Click(GameCenter.uIMng.GetGui<TaskTeamWnd>().GetComponentsInChildren<AdventureSingleUI>().First().gameObject);
		// Checked right after the click: the window opens only once frames have run the walk.
		Assert.Null(GameCenter.uIMng.GetGui<DuringDigTreatureWnd>());
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<DuringDigTreatureWnd>() != null));
		// Within 3 units of (60, 0, 18) counts as having reached the spot.
		Assert.True(Vector3.Distance(GameCenter.curMainPlayer.transform.position, new Vector3(60, 0, 18)) < 3f);
	}
}
