using System.Net;
using System.Net.Sockets;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 4: the start opens the login screen; the network round trip through NetMsgMng and MsgHander.
/// </summary>
public class StartTests
{
	[Fact]
	public void StartOpensLoginWindowWithSavedAccount()
	{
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
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		Assert.True(NetMsgMng.ConnectServer("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port));
		using (TcpClient peer = server.AcceptTcpClient())
		{
			NetMsgMng.SendMsg(new pt_usr_login_b001 { account = "玩家", server_id = 3 });
			pt_usr_login_b001 got = PtCodec.ReadFrame(peer.GetStream()) as pt_usr_login_b001;
			Assert.Equal("玩家", got.account);
			Assert.Equal(3, got.server_id);

			pt_abyss_box_d198 received = null;
			MsgHander.Regist(0xd198, pt => received = pt as pt_abyss_box_d198);
			byte[] frame = PtCodec.Encode(new pt_abyss_box_d198 { abyss_box_scene_item_id = 7, time = 60 });
			peer.GetStream().Write(frame, 0, frame.Length);
			Assert.True(GameHarness.RunUntil(() => received != null));
			Assert.Equal(7u, received.abyss_box_scene_item_id);
		}
		NetMsgMng.Close();
		server.Stop();
	}
}
