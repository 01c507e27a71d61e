using UnityEngine;
using Xunit;

/// <summary>
/// Issue 6: the login screen, login, character creation, queue and arrival in the city, through the
/// stand-in servers on 127.0.0.1.
/// </summary>
public class LoginTests
{
	static int webPort;

	static void StartServers()
	{
		if (webPort != 0) return;
		webPort = GameHarness.FreePort();
		StandInServer.Start(webPort, GameHarness.FreePort());
		WWW.HostMap["uc.game.example"] = "127.0.0.1:" + webPort;
	}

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
		GameHarness.Click(wnd.platformLoginBtn);
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<CreateCharWnd>() != null));
		Assert.Equal("alice", GameCenter.loginMng.Login_Name);

		CreateCharWnd create = GameCenter.uIMng.GetGui<CreateCharWnd>();
		create.newNameField.value = "勇者";
		GameHarness.Click(create.enterBtn);
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<MainFightWnd>() != null));
		Assert.IsType<CityStage>(GameCenter.curGameStage);
		Assert.Equal("勇者", GameCenter.mainPlayerMng.MainPlayerInfo.Name);
	}

	[Fact]
	public void EmptyNameIsRefusedWithItsMessage()
	{
		LoginWnd wnd = OpenLogin();
		wnd.passNameTextField.value = "bob";
		GameHarness.Click(wnd.platformLoginBtn);
		Assert.True(GameHarness.RunUntil(() => GameCenter.uIMng.GetGui<CreateCharWnd>() != null));
		CreateCharWnd create = GameCenter.uIMng.GetGui<CreateCharWnd>();
		create.newNameField.value = string.Empty;
		GameHarness.Click(create.enterBtn);
		GameHarness.Frames(2);
		Assert.Equal(GameCenter.messageMng.GetText(new MessageST() { messID = 11 }), GameCenter.messageMng.history[GameCenter.messageMng.history.Count - 1]);
	}
}
