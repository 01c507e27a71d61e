using System;
using System.Collections.Generic;
using st.net.NetBase;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as the player does: a copy of data/ as the data path, the "GameCenter"
/// object, and frames of the engine loop.
/// </summary>
static class GameHarness
{
	static string dataCopy;

	/// <summary>The repo's data/ folder, found from this source file's path (builds may live elsewhere).</summary>
	public static string RepoData([System.Runtime.CompilerServices.CallerFilePath] string _here = "")
	{
		return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(_here), "..", "..", "data"));
	}

	/// <summary>Fresh engine, data copied to a temp folder (PlayerPrefs are written there), then the start.</summary>
	public static void Start(Action _beforeStart = null)
	{
		Engine.Reset();
		// The walk queue is static: a run starts with none (an earlier test may leave a walk unfinished)
		PathFindUtility.taskSinglePath.Clear();
		PathFindUtility.lastTaskSinglePath = null;
		if (dataCopy == null)
		{
			dataCopy = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			foreach (string f in Directory.GetFiles(RepoData(), "*", SearchOption.AllDirectories))
			{
				string to = Path.Combine(dataCopy, Path.GetRelativePath(RepoData(), f));
				Directory.CreateDirectory(Path.GetDirectoryName(to));
				File.Copy(f, to, true);
			}
		}
		File.Delete(Path.Combine(dataCopy, "PlayerPrefs.txt"));
		// The hosts the code names reach this machine only, as in the player (a test's own mapping stays)
		foreach (string line in File.ReadAllLines(Path.Combine(dataCopy, "hosts.txt")))
			if (!line.StartsWith("#") && line.Contains("=")) WWW.HostMap.TryAdd(line.Split('=')[0], line.Split('=')[1]);
		Application.persistentDataPath = dataCopy;
		if (_beforeStart != null) _beforeStart();
		new GameObject("GameCenter").AddComponent<GameCenter>();
		Frames(2);
	}

	public static void Frames(int _count)
	{
		for (int i = 0; i < _count; i++) Engine.Frame(1f / 30f);
	}

	/// <summary>Runs frames until the condition holds or the time is up (real seconds: WWW and TCP answer in background).</summary>
	public static bool RunUntil(Func<bool> _done, float _seconds = 10f)
	{
		DateTime end = DateTime.Now.AddSeconds(_seconds);
		while (DateTime.Now < end)
		{
			if (_done()) return true;
			Engine.Frame(1f / 30f);
			System.Threading.Thread.Sleep(5);
		}
		return _done();
	}

	/// <summary>A tap as NGUI sends it: press, release, then click.</summary>
	public static void Click(GameObject _go)
	{
		_go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		_go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		_go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	public static int FreePort()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	static TcpListener server;
	static TcpClient peer;

	/// <summary>
	/// Connects NetMsgMng to a listener on 127.0.0.1 standing for the game server, so tests read what
	/// the client sends (Sent) and send what the server would (Deliver).
	/// </summary>
	public static void Connect()
	{
		if (peer != null) peer.Close();
		if (server == null)
		{
			server = new TcpListener(IPAddress.Loopback, 0);
			server.Start();
		}
		NetMsgMng.Close();
		Assert.True(NetMsgMng.ConnectServer("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port));
		peer = server.AcceptTcpClient();
		peer.ReceiveTimeout = 5000;
		Frames(1);
	}

	/// <summary>Server side: the next packet of type T the client sent (others are skipped).</summary>
	public static T Sent<T>() where T : Pt
	{
		while (true)
		{
			Pt pt = PtCodec.ReadFrame(peer.GetStream());
			if (pt is T found) return found;
		}
	}

	/// <summary>Every packet the client has sent so far that is still unread.</summary>
	public static List<Pt> AllSent()
	{
		List<Pt> list = new List<Pt>();
		Frames(1);
		System.Threading.Thread.Sleep(50);
		while (peer.Available > 0) list.Add(PtCodec.ReadFrame(peer.GetStream()));
		return list;
	}

	/// <summary>Server side: sends a packet to the client and runs a frame so its handlers get it.</summary>
	public static void Deliver(Pt _pt)
	{
		byte[] frame = PtCodec.Encode(_pt);
		peer.GetStream().Write(frame, 0, frame.Length);
		RunUntil(() => false, 0.1f);
	}

	/// <summary>
	/// Starts the program, connects, and enters the city as a level-_level character: the user-info
	/// packet creates the main player and the in-game managers, the scene packet opens the main HUD.
	/// </summary>
	public static void EnterCity(int _level = 30)
	{
		Start();
		Connect();
		Deliver(new pt_usr_info_b102 { id = 1001, name = "测试者", prof = 3, level = (uint)_level, camp = 1, cur_hp = 500, limit_hp = 500, gold = 100000, money = 1000, binding_coin = 500 });
		Sent<pt_usr_enter_scene_b003>();
		Deliver(new pt_req_load_scene_b104 { scene = 1001, x = 10, z = 10 });
		Assert.True(RunUntil(() => GameCenter.uIMng.GetGui<MainFightWnd>() != null));
		AllSent();
	}
}
