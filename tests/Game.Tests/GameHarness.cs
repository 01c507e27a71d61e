using System;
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

	public static string RepoData()
	{
		DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
		while (!File.Exists(Path.Combine(dir.FullName, "Game.sln"))) dir = dir.Parent;
		return Path.Combine(dir.FullName, "data");
	}

	/// <summary>Fresh engine, data copied to a temp folder (PlayerPrefs are written there), then the start.</summary>
	public static void Start(Action _beforeStart = null)
	{
		Engine.Reset();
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

	public static void Click(GameObject _go)
	{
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
}
