/*
 * Runs the client headlessly through GameHarness and checks four flows: the login window at start,
 * a packet round trip over a real loopback socket, the dungeon window's currency header, and the
 * gold-buying window. Most tests begin with EnterCity or Start, act through Click or SwitchToUI,
 * and then read window fields. Packets reach the client through Deliver, and the tests inspect
 * outgoing packets with Sent or AllSent. Calls to Frames or RunUntil advance the game whenever a
 * result only appears on a later update.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// The start opens the login screen; the network round trip through NetMsgMng and MsgHander.
/// </summary>
public class StartTests
{
	[Fact]
	public void StartOpensLoginWindowWithSavedAccount()
	{
		// The callback saves the account name into PlayerPrefs, so the login window can read it
		// back into its name field when it opens.
		GameHarness.Start(() => PlayerPrefs.SetString("Login_Name", "tester"));
		LoginWnd wnd = GameCenter.uIMng.GetGui<LoginWnd>();
		Assert.NotNull(wnd);
		Assert.True(wnd.IsOpen);
		Assert.IsType<LoginStage>(GameCenter.curGameStage);
		Assert.Equal("tester", wnd.passNameTextField.value);
	}

	[Fact]
	public void PacketsGoOutAndComeBackToTheirHandlerOnTheNextFrame()
	{
		GameHarness.Start();
		// Port 0 makes the OS pick a free port. The real port is then read back from
		// LocalEndpoint, so parallel runs never clash over a fixed number.
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		Assert.True(NetMsgMng.ConnectServer("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port));
		// ConnectServer has already returned true, so the connection is queued and AcceptTcpClient
		// returns right away instead of blocking.
		using (TcpClient peer = server.AcceptTcpClient())
		{
			NetMsgMng.SendMsg(new pt_usr_login_b001 { account = "玩家", server_id = 3 });
			// ReadFrame decodes one frame into its packet type. The "as" cast gives null if
			// another type arrives, which makes the asserts below fail.
			pt_usr_login_b001 got = PtCodec.ReadFrame(peer.GetStream()) as pt_usr_login_b001;
			// The non-ASCII account checks that the string survives encoding and decoding
			// unchanged.
			Assert.Equal("玩家", got.account);
			Assert.Equal(3, got.server_id);

			pt_abyss_box_d198 received = null;
			// The handler is registered under 0xd198, the same id that appears in the packet
			// type's name. A different key would leave received null and make RunUntil return
			// false.
			MsgHander.Regist(0xd198, pt => received = pt as pt_abyss_box_d198);
			byte[] frame = PtCodec.Encode(new pt_abyss_box_d198 { abyss_box_scene_item_id = 7, time = 60 });
			peer.GetStream().Write(frame, 0, frame.Length);
			// The handler does not fire while the bytes are written. It only runs as the harness
			// steps frames, so the test has to poll instead of asserting straight away.
			Assert.True(GameHarness.RunUntil(() => received != null));
			Assert.Equal(7u, received.abyss_box_scene_item_id);
		}
		// The peer is already disposed by the using block. Closing the client side and then
		// stopping the listener frees the port before the next test runs.
		NetMsgMng.Close();
		server.Stop();
	}

	[Fact]
	public void DungeonWindowHeaderShowsMoneyAndBuysStamina()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ChapterDungen);
		GameHarness.Click(GameCenter.uIMng.GetGui<ChapterDungenWnd>().chapter[0].gameObject);
		CommonWnd bar = GameCenter.uIMng.GetGui<DungeonWnd>().GetComponentInChildren<CommonWnd>();
		GameHarness.Frames(1);
		// Only the physical value 80 is delivered here. The three currency figures and the 150 cap
		// in "80/150" are not set by this test, so they come from the state EnterCity leaves
		// behind.
		GameHarness.Deliver(new pt_scene_obj_property_c00b { oid = 1001, property_list = { new property { sort = (uint)PROPERTY_SORT.TYPE_BASE, type = (int)ActorBaseTag.Physical, data = 80 } } });
		Assert.Equal(new[] { "100000", "1000", "500", "80/150" }, new[] { bar.GoldCount.text, bar.DiamondCount.text, bar.TDiamondCount.text, bar.PhysicalLabel.text });
		// This call drains the packets sent so far, so Sent below only sees the packet caused by
		// the button click.
		GameHarness.AllSent();
		GameHarness.Click(bar.PhysicalBtn.gameObject);
		Assert.Equal((uint)MSG_DUNGEON.GET_PHYSICALTIMES, GameHarness.Sent<pt_action_d002>().action);
		GameHarness.Deliver(new pt_stamina_time_d412 { stamina_data = 1 });
		// The stamina_data of 1 delivered just above is the count that appears in this prompt
		// text.
		Assert.Equal("今日还可购买1次，花费60钻石购买50点体力？", GameCenter.messageMng.history.Last());
		GameHarness.Click(GameCenter.uIMng.GetGui<MessageWnd>().okBtn);
		Assert.Equal((uint)MSG_DUNGEON.BUY_PHYSICALTIMES, GameHarness.Sent<pt_action_d002>().action);
	}

	[Fact]
	public void BackdropGoesToTheStoredWindowAndHeaderOpensRecharge()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ChapterDungen);
		GameHarness.Click(GameCenter.uIMng.GetGui<ChapterDungenWnd>().chapter[0].gameObject);
		// The condition is never true, so this simply runs the game for 0.3 of harness time and
		// ignores the result. It gives the dungeon window time to settle before the backdrop is
		// clicked.
		GameHarness.RunUntil(() => false, 0.3f);
		GameHarness.Click(GameCenter.uIMng.GetGui<DungeonWnd>().GetComponentInChildren<BackgruandWnd>().CloseButton.gameObject);
		// Closing the backdrop goes back to the chapter window that opened the dungeon window,
		// rather than closing everything.
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<DungeonWnd>() == null && GameCenter.uIMng.GetGui<ChapterDungenWnd>() != null));
		GameHarness.Click(GameCenter.uIMng.GetGui<ChapterDungenWnd>().chapter[0].gameObject);
		GameHarness.Frames(1);
		GameHarness.Click(GameCenter.uIMng.GetGui<DungeonWnd>().GetComponentInChildren<CommonWnd>().diamondBtn.gameObject);
		VipRechargeMainWnd recharge = GameCenter.uIMng.GetGui<VipRechargeMainWnd>();
		Assert.True(recharge.IsOpen);
		// Opening recharge from the header replaces the dungeon window instead of stacking on top
		// of it.
		Assert.Null(GameCenter.uIMng.GetGui<DungeonWnd>());
		GameHarness.Click(recharge.GetComponentInChildren<BackgruandWnd>().CloseButton.gameObject);
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<VipRechargeMainWnd>() == null));
		// After recharge closes, nothing reopens, and the dungeon window is not restored.
		Assert.Equal(GUIType.NONE, GameCenter.uIMng.CurOpenType);
	}

	[Fact]
	public void HeaderGoldOpensDiamondBuyGoldAndBuysUntilNoTimesLeft()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.ChapterDungen);
		GameHarness.Click(GameCenter.uIMng.GetGui<ChapterDungenWnd>().chapter[0].gameObject);
		GameHarness.Click(GameCenter.uIMng.GetGui<DungeonWnd>().GetComponentInChildren<CommonWnd>().GoldCount.gameObject);
		DiamondBuyGoldWnd wnd = GameCenter.uIMng.GetGui<DiamondBuyGoldWnd>();
		// Before any purchase, the window shows 3 times left.
		Assert.Equal("3", wnd.timesLabel.text);
		GameHarness.AllSent();
		GameHarness.Click(wnd.buyBtn.gameObject);
		Assert.Equal(1233u, GameHarness.Sent<pt_action_d002>().action);
		// With buy_coin_time set to 3, the label drops from 3 to 0 and the buy button is disabled.
		// This is the "no times left" end state.
		GameHarness.Deliver(new pt_buy_coin_d163 { buy_coin_time = 3 });
		Assert.Equal("0", wnd.timesLabel.text);
		Assert.False(wnd.buyBtn.isEnabled);
	}

	[Fact]
	public void EnteringTheCityShowsItsNameAndZoneThenHidesTheTip()
	{
		GameHarness.EnterCity();
		SceneTipWnd tip = GameCenter.uIMng.GetGui<SceneTipWnd>();
		Assert.Equal(("[b]王城", "[b]安全区"), (tip.senceName.text, tip.senceType.text));
		// The tip closes on its own, and the test allows it up to 5 of harness time.
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<SceneTipWnd>() == null, 5f));
	}
}
