using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 24 item 8: the dig-list row walks to the dig spot. Items 1 and 7 are held by Issue20ATests'
/// suit tip, star tip and star-up tests, item 10 by LoginTests' arrival in the city.
/// </summary>
public class Issue24ATests
{
	[Fact]
	public void DigRowWalksToTheSpotAndOpensTheDigWindowThere()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_req_load_scene_b104 { scene = 1002, x = 10, z = 10 });
		Assert.True(GameHarness.RunUntil(() => GameCenter.curGameStage.SceneID == 1002 && GameCenter.curMainPlayer != null));
		GameHarness.Deliver(new pt_archaeology_d130 { archaeology_id = 2, archaeology_time = 1 });
		GameHarness.Click(GameCenter.uIMng.GetGui<TaskTeamWnd>().GetComponentsInChildren<AdventureSingleUI>().First().gameObject);
		Assert.Null(GameCenter.uIMng.GetGui<DuringDigTreatureWnd>());
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<DuringDigTreatureWnd>() != null));
		Assert.True(Vector3.Distance(GameCenter.curMainPlayer.transform.position, new Vector3(60, 0, 18)) < 3f);
	}
}
