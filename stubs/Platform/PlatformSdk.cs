// Stand-in for the platform SDKs (sign-in, sharing, role reporting, voice): not rebuilt. Sign-in
// answers with the local user's name; nothing leaves this machine. No payment call stands here,
// because no code pays through the platform: a purchase (recharge row, limited gift, week or month
// card) sends action 1421 to the game server, and the stand-in server prints it and answers nothing.
using System;
using UnityEngine;

public class LanreroSdkManager
{
	static LanreroSdkManager instance;
	public static LanreroSdkManager Instance
	{
		get { return instance ?? (instance = new LanreroSdkManager()); }
	}

	/// <summary>Channel id of this build ("0": no platform channel).</summary>
	public string GetSourceId()
	{
		return "0";
	}

	/// <summary>Signs in and calls back _method on the object named _object with the user id.</summary>
	public void UsrLogin(string _object, string _method)
	{
		GameObject go = GameObject.Find(_object);
		if (go != null) go.SendMessage(_method, Environment.UserName, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>Sharing is not available here: the callback, if any, gets false.</summary>
	public void UCShare(int _type, int _scene, string _content, Action<bool> _callBack)
	{
		Debug.Log("UCShare " + _type + " " + _scene);
		if (_callBack != null) _callBack(false);
	}
}

public class LynSdkManager
{
	static LynSdkManager instance;
	public static LynSdkManager Instance
	{
		get { return instance ?? (instance = new LynSdkManager()); }
	}

	public void UsrEnterGame(string _serverId, string _serverName, uint _roleId, string _roleData, int _level, string _career, string _guildId, string _vipLevel, string _fightValue, string _platformId)
	{
		Debug.Log("UsrEnterGame " + _serverId + " " + _roleId + " " + _level);
	}

	public void UsrLevelUp(int _level)
	{
		Debug.Log("UsrLevelUp " + _level);
	}
}

public static class YvVoiceSdk
{
	public static void YvVoiceLogin(string _name, uint _id)
	{
		Debug.Log("YvVoiceLogin " + _name + " " + _id);
	}

	/// <summary>No voice playback here: the callback runs at once.</summary>
	public static void YvVoicePlayVoiceCallBack(string _path, Action _callBack)
	{
		if (_callBack != null) _callBack();
	}
}
