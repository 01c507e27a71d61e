// The start: does Unity's part. Sets the data path and the host map, creates the "GameCenter"
// object and runs the frame loop. Stands in for the screen and touch input with commands read
// from standard input: show, click <path>, type <path> <text>, wait <seconds>, quit, and
// open <GUIType> [<SubGUIType>], which stands in for the function menu the first commit lacks.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

static class Program
{
	const float FrameTime = 1f / 30f;

	static void Main()
	{
		Console.OutputEncoding = Encoding.UTF8;
		string data = FindData();
		Application.persistentDataPath = data;
		string hosts = Path.Combine(data, "hosts.txt");
		if (File.Exists(hosts) && Environment.GetEnvironmentVariable("WWW_HOST_MAP") == null)
		{
			foreach (string line in File.ReadAllLines(hosts))
			{
				string[] kv = line.Split('=');
				if (kv.Length == 2 && !line.StartsWith("#")) WWW.HostMap[kv[0].Trim()] = kv[1].Trim();
			}
		}
		new GameObject("GameCenter").AddComponent<GameCenter>();
		var input = new BlockingCollection<string>();
		new Thread(() => { string l; while ((l = Console.ReadLine()) != null) input.Add(l); input.CompleteAdding(); }) { IsBackground = true }.Start();
		float waitUntil = 0f;
		while (!Application.quitRequested)
		{
			if (Time.time >= waitUntil && input.TryTake(out string cmd))
			{
				if (!Run(cmd.Trim(), ref waitUntil)) break;
			}
			else if (input.IsCompleted && Time.time >= waitUntil) break;
			Engine.Frame(FrameTime);
			Thread.Sleep((int)(FrameTime * 1000));
		}
	}

	static bool Run(string cmd, ref float waitUntil)
	{
		string[] p = cmd.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return true;
		switch (p[0])
		{
			case "quit": return false;
			case "wait": waitUntil = Time.time + (p.Length > 1 ? float.Parse(p[1]) : 1f); break;
			case "show":
				foreach (GUIBase gui in GameCenter.uIMng.GetOpenGuis()) Show(gui.transform, gui.name);
				break;
			case "click":
				GameObject target = Find(p.Length > 1 ? p[1] : "");
				if (target == null) break;
				// A tap as NGUI sends it: press, release, then click
				target.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
				target.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
				target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
				break;
			case "open":
				SubGUIType sub = SubGUIType.NONE;
				if (p.Length > 1 && Named(p[1], out GUIType type) && (p.Length < 3 || Named(p[2], out sub)))
				{
					// As in a button's handler, an exception is logged and the game goes on
					try { GameCenter.uIMng.SwitchToUI(type, sub); } catch (Exception e) { Debug.LogException(e); }
				}
				else Console.WriteLine("usage: open <GUIType> [<SubGUIType>]");
				break;
			case "type":
				GameObject field = Find(p.Length > 1 ? p[1] : "");
				UIInput uiInput = field != null ? field.GetComponent<UIInput>() : null;
				if (uiInput != null) uiInput.value = p.Length > 2 ? p[2] : string.Empty;
				else Console.WriteLine("no input at " + (p.Length > 1 ? p[1] : ""));
				break;
			default: Console.WriteLine("commands: show, click <path>, type <path> <text>, open <GUIType> [<SubGUIType>], wait <seconds>, quit"); break;
		}
		return true;
	}

	/// <summary>An enum value by its name (any case); numbers are not names.</summary>
	static bool Named<T>(string name, out T value) where T : struct, Enum
	{
		return Enum.TryParse(name, true, out value) && value.ToString().Equals(name, StringComparison.OrdinalIgnoreCase);
	}

	static void Show(Transform t, string path)
	{
		if (!t.gameObject.activeSelf) return;
		var values = new List<string>();
		UILabel label = t.GetComponent<UILabel>();
		if (label != null && !string.IsNullOrEmpty(label.text)) values.Add("label=\"" + label.text + "\"");
		UIInput input = t.GetComponent<UIInput>();
		if (input != null) values.Add("input=\"" + input.value + "\"");
		UIToggle toggle = t.GetComponent<UIToggle>();
		if (toggle != null) values.Add("toggle=" + toggle.value);
		Console.WriteLine(path + (values.Count > 0 ? "  " + string.Join("  ", values) : ""));
		var seen = new Dictionary<string, int>();
		for (int i = 0; i < t.childCount; i++)
		{
			Transform c = t.GetChild(i);
			seen.TryGetValue(c.name, out int n);
			seen[c.name] = n + 1;
			Show(c, path + "/" + c.name + (n > 0 ? "#" + n : ""));
		}
	}

	/// <summary>A path as show prints it: window/child/child, "#n" picks the n-th child of that name.</summary>
	static GameObject Find(string path)
	{
		string[] parts = path.Split('/');
		foreach (GUIBase gui in GameCenter.uIMng.GetOpenGuis())
		{
			if (gui.name != parts[0]) continue;
			Transform t = gui.transform;
			for (int i = 1; i < parts.Length && t != null; i++)
			{
				string[] nameIndex = parts[i].Split('#');
				int want = nameIndex.Length > 1 ? int.Parse(nameIndex[1]) : 0;
				Transform next = null;
				for (int c = 0; c < t.childCount && next == null; c++)
					if (t.GetChild(c).name == nameIndex[0] && want-- == 0) next = t.GetChild(c);
				t = next;
			}
			if (t != null) return t.gameObject;
		}
		Console.WriteLine("nothing at " + path);
		return null;
	}

	static string FindData()
	{
		for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
			if (File.Exists(Path.Combine(dir.FullName, "Game.sln"))) return Path.Combine(dir.FullName, "data");
		return Path.Combine(Directory.GetCurrentDirectory(), "data");
	}
}
