/*
 * Runs the login flow against StandInServer on local ports. It checks the notice, the server list,
 * account login, character creation, arrival in the city, name change, mobile binding and
 * quitting. StartServers starts the servers once per run, and OpenLogin builds every login test on
 * it. Each login test waits with GameHarness.RunUntil, because answers arrive from the servers
 * over several frames.
 */
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// The login screen, login, character creation, queue and arrival in the city, through the
/// stand-in servers on 127.0.0.1.
/// </summary>
public class LoginTests
{
	/// <summary>
	/// Zero until StartServers has run, then the web server's port; it is static, so all tests in
	/// the class share one server pair.
	/// </summary>
	static int webPort;

	static void StartServers()
	{
		if (webPort != 0) return;
		webPort = GameHarness.FreePort();
		StandInServer.Start(webPort, GameHarness.FreePort());
		// Without these mappings the client would ask the real hosts instead of the local web
		// server.
		WWW.HostMap["uc.game.example"] = "127.0.0.1:" + webPort;
		WWW.HostMap["account.example"] = "127.0.0.1:" + webPort;
	}

	/// <summary>
	/// Every login test begins here. It fails unless the current-server label fills, which shows
	/// that the server list came back from the web server.
	/// </summary>
	static LoginWnd OpenLogin()
	{
		StartServers();
		GameHarness.Start();
		LoginWnd wnd = GameCenter.uIMng.GetGui<LoginWnd>();
		Assert.True(GameHarness.RunUntil(() => wnd.curSelectServerLab.text != string.Empty));
		return wnd;
	}

	[Fact]
	public void LoginScreenShowsNoticeAndServerList()
	{
		LoginWnd wnd = OpenLogin();
		// The default server's name contains the first-zone text, and the notice window opens on
		// its own with the welcome text.
		Assert.Contains("一区", wnd.curSelectServerLab.text);
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<LoginNoticeWnd>() != null));
		Assert.Contains("欢迎", GameCenter.uIMng.GetGui<LoginNoticeWnd>().contentLabel.text);
	}

	[Fact]
	public void NewAccountCreatesCharacterAndArrivesInCity()
	{
		LoginWnd wnd = OpenLogin();
		wnd.passNameTextField.value = "alice";
		wnd.passWordTextField.value = "secret";
		// An account with no character yet lands on CreateCharWnd, and the login manager keeps the
		// typed account name.
		GameHarness.Click(wnd.platformLoginBtn);
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<CreateCharWnd>() != null));
		Assert.Equal("alice", GameCenter.loginMng.Login_Name);

		CreateCharWnd create = GameCenter.uIMng.GetGui<CreateCharWnd>();
		create.newNameField.value = "勇者";
		GameHarness.Click(create.enterBtn);
		// Entering with a valid name must bring up MainFightWnd in CityStage, with the chosen name
		// on the main player.
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<MainFightWnd>() != null));
		Assert.IsType<CityStage>(GameCenter.curGameStage);
		Assert.Equal("勇者", GameCenter.mainPlayerMng.MainPlayerInfo.Name);
		// 进场景时问的时间（action 42）由服务端答 d236：主界面的钟与召集令冷却按服务端时间走
		Assert.True(GameHarness.RunUntil(() => System.Math.Abs(GameCenter.mainPlayerMng.CurTime - TimeStamp.TimeNowToInt()) < 60));
	}

	[Fact]
	public void EmptyNameIsRefusedWithItsMessage()
	{
		LoginWnd wnd = OpenLogin();
		wnd.passNameTextField.value = "bob";
		GameHarness.Click(wnd.platformLoginBtn);
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<CreateCharWnd>() != null));
		CreateCharWnd create = GameCenter.uIMng.GetGui<CreateCharWnd>();
		// An empty character name is refused on the client side.
		create.newNameField.value = string.Empty;
		GameHarness.Click(create.enterBtn);
		GameHarness.Frames(2);
		// The last shown message must equal the text of message 11.
		Assert.Equal(GameCenter.messageMng.GetText(new MessageST() { messID = 11 }), GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}

	[Fact]
	public void ServerChoicePagesAndPicksAServer()
	{
		LoginWnd wnd = OpenLogin();
		GameHarness.Click(wnd.choiceBtn.gameObject);
		// The panel must open and the server list must fill with three entries before one can be
		// picked.
		Assert.True(GameHarness.RunUntil(() => wnd.choiceObj.activeSelf && wnd.serverFather.transform.childCount == 3));
		ServerChoiceItem third = wnd.serverFather.transform.GetChild(2).GetComponent<ServerChoiceItem>();
		GameHarness.Click(third.gameObject);
		// Picking the third entry writes its zone name into the current-server label and closes
		// the panel.
		Assert.Equal("[b]三区 寒霜", wnd.curSelectServerLab.text);
		Assert.False(wnd.choiceObj.activeSelf);
	}

	[Fact]
	public void EmptyAccountIsRefusedByTheServer()
	{
		LoginWnd wnd = OpenLogin();
		wnd.passNameTextField.value = string.Empty;
		GameHarness.Click(wnd.platformLoginBtn);
		// The refusal comes from the server as the wrong-account-or-password message, and the
		// login window stays open.
		Assert.True(GameHarness.RunUntil(() => GameCenter.messageMng.history.Contains("账号或密码错误")));
		Assert.NotNull(GameCenter.uIMng.GetGui<LoginWnd>());
	}

	[Fact]
	public void ChangeNameSendsTheNameAndShowsTheAnswer()
	{
		GameHarness.EnterCity();
		GameCenter.uIMng.SwitchToUI(GUIType.CHANGENAME);
		ChangeNameWnd wnd = GameCenter.uIMng.GetGui<ChangeNameWnd>();
		wnd.inputLabel.value = "新名字";
		GameHarness.Click(wnd.sureBtn);
		pt_action_string_d004 sent = GameHarness.Sent<pt_action_string_d004>();
		while (sent.action != ChangeNameMng.ActionChangeName) sent = GameHarness.Sent<pt_action_string_d004>();
		Assert.Equal("新名字", sent.data);
		GameHarness.Deliver(new pt_change_name_result_d1a5 { name = "新名字" });
		Assert.Equal("新名字", GameCenter.mainPlayerMng.MainPlayerInfo.Name);
		// The result packet both renames the main player and closes the change-name window.
		Assert.Null(GameCenter.uIMng.GetGui<ChangeNameWnd>());
	}

	[Fact]
	public void BindMobileAsksForACodeAndShowsTheServiceAnswer()
	{
		// The binding request goes to the web service, so the servers must run even though
		// EnterCity is used.
		StartServers();
		GameHarness.EnterCity();
		// Sets server time before the window opens.
		GameHarness.Deliver(new pt_system_time_d236 { time = 100000 });
		GameCenter.uIMng.SwitchToUI(GUIType.BINDMOBILE);
		BindMobileWnd wnd = GameCenter.uIMng.GetGui<BindMobileWnd>();
		wnd.phoneNum.value = "12345";
		GameHarness.Click(wnd.getVerificationBtn.gameObject);
		// The service's answer about a malformed number is shown as a message.
		Assert.True(GameHarness.RunUntil(() => GameCenter.messageMng.history.Contains("绑定失败：手机号码格式不正确")));
		// The code button stays disabled after a request.
		Assert.False(wnd.getVerificationBtn.isEnabled);
	}

	[Fact]
	public void QuitBoxEndsTheProgram()
	{
		// Starts without entering the city, so quitting works from the login state.
		GameHarness.Start();
		GameCenter.uIMng.SwitchToUI(GUIType.QUITWND);
		GameHarness.Click(GameCenter.uIMng.GetGui<QuitBox>().transform.Find("ClickQuit").gameObject);
		// Confirming the quit box must both request the application quit and drop the network
		// connection.
		Assert.True(Application.quitRequested);
		Assert.False(NetMsgMng.IsConnected);
	}
}
