/*
 * Login stage that opens the login window on Start and fetches page 1 of the server list over
 * HTTP. Each page request runs as a coroutine and passes the raw response text to loginMng.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 登录阶段：打开登录界面，向账号服务请求服务器列表
/// </summary>
public class LoginStage : GameStage
{
	public enum EventType
	{
		NONE,
		SERVERLIST,
	}

	/// <summary>
	/// 每页的服务器数
	/// </summary>
	public const int PageSize = 10;

	void Start()
	{
		GameCenter.uIMng.SwitchToUI(GUIType.LOGIN);
		GetServerInfo(1);
	}

	/// <summary>
	/// 请求某一页服务器列表，结果交给 loginMng.OnServerListEvent
	/// </summary>
	public void GetServerInfo(int _page)
	{
		StartCoroutine(RequestServerList(_page));
	}

	IEnumerator RequestServerList(int _page)
	{
		// Ticks are 100 ns, so dividing by 10000 gives milliseconds.
		long time = DateTime.Now.Ticks / 10000L;
		string sourceId = GameCenter.instance.isPlatform ? LanreroSdkManager.Instance.GetSourceId() : "0";
		string url = string.Format("http://uc.game.example/rpc/handle?Act=ServerList&GameID=14&SourceID={0}&Account={1}&Page={2}&PageSize={3}&Time={4}",
			sourceId, WWW.EscapeURL(GameCenter.loginMng.Login_Name), _page, PageSize, time);
		WWW www = new WWW(url);
		yield return www;
		// On failure the error is only logged and no event is raised.
		if (string.IsNullOrEmpty(www.error))
		{
			GameCenter.loginMng.ServerListLoaded(www.text);
		}
		else
		{
			Debug.LogError("服务器列表获取失败:" + www.error);
		}
	}
}
