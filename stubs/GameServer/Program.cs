// Stand-in for the game's servers (loopback only): the account web service the login screen calls
// over HTTP (notice, white list, server list) and the game server, a TCP listener speaking the
// project's own packet codec. It answers the login sequence (login, character list, create
// character, queue, user info, enter scene, the clock (Unix seconds), the role's task list), prints every packet a client sends, and sends any
// packet typed on standard input as JSON: {"id":53656,"abyss_box_scene_item_id":3,"time":60}
// (or "name":"pt_abyss_box_d198" instead of "id"; with "name", an "id" key is a field of the packet). No game rules beyond that:
// a purchase (action 1421) is printed and not answered.
// Usage: dotnet run --project stubs/GameServer [webPort] [gamePort]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using LitJson;
using st.net.NetBase;

public static class StandInServer
{
	static int webPort = 8081, gamePort = 8082;
	static readonly List<Client> clients = new List<Client>();
	static readonly Dictionary<string, List<create_usr_info>> accounts = new Dictionary<string, List<create_usr_info>>();
	static uint nextUid = 1001;
	const int PageSize = 10;
	const uint CityScene = 1001;
	static readonly string[] serverNames = { "一区 晨曦", "二区 烈焰", "三区 寒霜" };

	static void Main(string[] args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		Start(args.Length > 0 ? int.Parse(args[0]) : 8081, args.Length > 1 ? int.Parse(args[1]) : 8082);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			try { Broadcast(FromJson(line)); }
			catch (Exception e) { Console.WriteLine("cannot send: " + e.Message); }
		}
		while (true) Thread.Sleep(1000);
	}

	/// <summary>Starts both services on 127.0.0.1 in background threads.</summary>
	public static void Start(int _webPort, int _gamePort)
	{
		webPort = _webPort;
		gamePort = _gamePort;
		JsonMapper.RegisterImporter<int, uint>(v => (uint)v);
		JsonMapper.RegisterImporter<int, ushort>(v => (ushort)v);
		JsonMapper.RegisterImporter<int, byte>(v => (byte)v);
		JsonMapper.RegisterImporter<int, ulong>(v => (ulong)v);
		JsonMapper.RegisterImporter<int, float>(v => v);
		JsonMapper.RegisterImporter<double, float>(v => (float)v);
		JsonMapper.RegisterExporter<uint>((v, w) => w.Write((ulong)v));
		JsonMapper.RegisterExporter<float>((v, w) => w.Write((double)v));
		var http = new HttpListener();
		http.Prefixes.Add("http://127.0.0.1:" + webPort + "/");
		http.Start();
		new Thread(() => { while (http.IsListening) { try { Web(http.GetContext()); } catch (Exception e) { Console.WriteLine("web: " + e.Message); } } }) { IsBackground = true }.Start();
		var tcp = new TcpListener(IPAddress.Loopback, gamePort);
		tcp.Start();
		new Thread(() => { while (true) { var c = new Client(tcp.AcceptTcpClient()); lock (clients) clients.Add(c); new Thread(c.Run) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
		Console.WriteLine("account web service on 127.0.0.1:" + webPort + ", game server on 127.0.0.1:" + gamePort);
	}

	// ---------------- account web service ----------------
	static void Web(HttpListenerContext ctx)
	{
		var q = ctx.Request.QueryString;
		string act = q["Act"] ?? string.Empty;
		Console.WriteLine("web <- " + ctx.Request.Url.PathAndQuery);
		if (ctx.Request.Url.AbsolutePath == "/aut/getRechargeTopByMe") { Reply(ctx, RechargeTop(q["UserId"] ?? string.Empty)); return; }
		if (ctx.Request.Url.AbsolutePath == "/aut/getRechargeTop") { Reply(ctx, RechargeRanks(q["ActId"] ?? "0")); return; }
		if (ctx.Request.Url.AbsolutePath.StartsWith("/aut/codeMsg/")) { Reply(ctx, Mobile(ctx.Request.Url.AbsolutePath.Substring(13), q)); return; }
		if (act == "FiveStar") { Reply(ctx, "{\"items\":[{\"id\":80001,\"num\":2},{\"id\":80002,\"num\":5}],\"url\":\"http://127.0.0.1:" + webPort + "/star\"}"); return; }
		var w = new JsonWriter();
		w.WriteObjectStart();
		w.WritePropertyName("state"); w.Write(1);
		w.WritePropertyName("data");
		switch (act)
		{
			case "GetAnment": w.Write("欢迎来到测试服！\\n服务器维护时间：每周四上午。"); break;
			case "WhiteList":
				int id = int.TryParse(q["SvrID"], out int s) && s > 0 ? s : 1;
				w.WriteObjectStart();
				Prop(w, "svrID", id); Prop(w, "name", ServerName(id)); Prop(w, "ip", "127.0.0.1");
				Prop(w, "port", gamePort.ToString()); Prop(w, "mappingSvrID", 0);
				w.WriteObjectEnd();
				break;
			case "ServerList":
				int page = int.TryParse(q["Page"], out int p) && p > 0 ? p : 1;
				w.WriteObjectStart();
				w.WritePropertyName("introduced"); Server(w, 1, false);
				w.WritePropertyName("lastlogin"); w.Write(null);
				w.WritePropertyName("page"); w.WriteObjectStart();
				Prop(w, "pageNumber", page); Prop(w, "total", serverNames.Length); Prop(w, "pageSize", PageSize); w.WriteObjectEnd();
				w.WritePropertyName("serverList"); w.WriteArrayStart();
				for (int i = (page - 1) * PageSize; i < Math.Min(serverNames.Length, page * PageSize); i++) Server(w, i + 1, true);
				w.WriteArrayEnd();
				w.WriteObjectEnd();
				break;
			default: w.Write(null); break;
		}
		w.WriteObjectEnd();
		Reply(ctx, w.ToString());
	}

	static void Reply(HttpListenerContext ctx, string json)
	{
		byte[] body = Encoding.UTF8.GetBytes(json);
		ctx.Response.ContentType = "application/json; charset=utf-8";
		ctx.Response.OutputStream.Write(body, 0, body.Length);
		ctx.Response.Close();
	}

	/// <summary>The asking player's place in the recharge ranking: nobody recharges here, so no place and no money.</summary>
	static string RechargeTop(string userId)
	{
		var w = new JsonWriter();
		w.WriteObjectStart();
		Prop(w, "ErrorCode", 0);
		w.WritePropertyName("Data"); w.WriteObjectStart();
		Prop(w, "RowNo", "0"); Prop(w, "UserId", userId); Prop(w, "Money", "0");
		w.WriteObjectEnd();
		w.WriteObjectEnd();
		return w.ToString();
	}

	/// <summary>The server-wide recharge event asked for (a week from yesterday) and its ranking places with their rewards; nobody holds a place yet.</summary>
	static string RechargeRanks(string actId)
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		var w = new JsonWriter();
		w.WriteObjectStart();
		Prop(w, "ErrorCode", 0);
		w.WritePropertyName("Data"); w.WriteObjectStart();
		Prop(w, "act_id", actId); Prop(w, "state", "1"); Prop(w, "starttime", now - 86400); Prop(w, "endtime", now + 6 * 86400);
		Prop(w, "name", "全服充值排行"); Prop(w, "description", "活动期间累计充值钻石，按全服排名领取奖励。"); Prop(w, "award_time", "活动结束后由邮件发放");
		w.WritePropertyName("data"); w.WriteArrayStart();
		foreach (var (index, ranking, item) in new[] { (1, "1", 10001), (11, "11-50", 10002) })
		{
			w.WriteObjectStart();
			Prop(w, "indexId", index); Prop(w, "ranking", ranking); Prop(w, "money", 0); Prop(w, "rolename", string.Empty);
			w.WritePropertyName("items"); w.WriteArrayStart();
			w.WriteObjectStart(); Prop(w, "id", item); Prop(w, "num", 12 - index); w.WriteObjectEnd();
			w.WriteArrayEnd();
			w.WritePropertyName("itemsAll"); w.Write(null);
			w.WriteObjectEnd();
		}
		w.WriteArrayEnd();
		w.WriteObjectEnd();
		w.WriteObjectEnd();
		return w.ToString();
	}

	static readonly Dictionary<string, string> smsCodes = new Dictionary<string, string>();
	static readonly HashSet<string> boundUsers = new HashSet<string>();
	static readonly Random random = new Random();

	/// <summary>Mobile binding: sentCode sends (prints) a code, vailcode checks it and binds, checkMobile tells the state and reward.</summary>
	static string Mobile(string action, System.Collections.Specialized.NameValueCollection q)
	{
		var w = new JsonWriter();
		w.WriteObjectStart();
		string mobile = q["Mobile"] ?? string.Empty;
		string error = null;
		lock (smsCodes)
		{
			switch (action)
			{
				case "sentCode":
					if (mobile.Length != 11 || !long.TryParse(mobile, out _)) { error = "手机号码格式不正确"; break; }
					smsCodes[mobile] = random.Next(1000, 10000).ToString();
					Console.WriteLine("sms to " + mobile + ": code " + smsCodes[mobile]);
					break;
				case "vailcode":
					if (!smsCodes.TryGetValue(mobile, out string code) || code != q["Code"]) { error = "验证码错误"; break; }
					boundUsers.Add(q["GameUserId"] ?? string.Empty);
					break;
				case "checkMobile": break;
				default: error = "unknown"; break;
			}
			Prop(w, "ErrorCode", error == null ? 0 : 1);
			Prop(w, "ErrorMsg", error ?? string.Empty);
			w.WritePropertyName("Data");
			if (error != null) { w.Write(null); }
			else
			{
				w.WriteObjectStart();
				if (action == "checkMobile")
				{
					w.WritePropertyName("State"); w.Write(boundUsers.Contains(q["UserId"] ?? string.Empty));
					w.WritePropertyName("items"); w.WriteArrayStart();
					w.WriteObjectStart(); Prop(w, "id", 2); Prop(w, "num", 50); w.WriteObjectEnd();
					w.WriteArrayEnd();
				}
				w.WriteObjectEnd();
			}
		}
		w.WriteObjectEnd();
		return w.ToString();
	}

	static string ServerName(int id) => id >= 1 && id <= serverNames.Length ? serverNames[id - 1] : "服务器" + id;

	static void Server(JsonWriter w, int id, bool withStatus)
	{
		w.WriteObjectStart();
		Prop(w, "svrid", id); Prop(w, "svrname", ServerName(id)); Prop(w, "ip", "127.0.0.1"); Prop(w, "port", gamePort.ToString());
		Prop(w, "status", id == 1 ? 4 : 1);
		w.WriteObjectEnd();
	}

	static void Prop(JsonWriter w, string name, object value)
	{
		w.WritePropertyName(name);
		if (value is int i) w.Write(i); else w.Write(value.ToString());
	}

	// ---------------- game server ----------------
	class Client
	{
		readonly TcpClient tcp;
		readonly NetworkStream stream;
		string account = string.Empty;
		uint roleId;
		public Client(TcpClient c) { tcp = c; stream = c.GetStream(); }

		public void Run()
		{
			Console.WriteLine("client connected");
			try
			{
				Pt pt;
				while ((pt = PtCodec.ReadFrame(stream)) != null)
				{
					Console.WriteLine("<- " + pt.GetType().Name + " " + JsonMapper.ToJson(pt));
					Answer(pt);
				}
			}
			catch (Exception e) { Console.WriteLine("client: " + e.Message); }
			lock (clients) clients.Remove(this);
			Console.WriteLine("client gone");
		}

		public void Send(Pt pt)
		{
			byte[] frame = PtCodec.Encode(pt);
			lock (this) stream.Write(frame, 0, frame.Length);
			Console.WriteLine("-> " + pt.GetType().Name + " " + JsonMapper.ToJson(pt));
		}

		List<create_usr_info> Roles
		{
			get { lock (accounts) { if (!accounts.TryGetValue(account, out var r)) accounts[account] = r = new List<create_usr_info>(); return r; } }
		}

		void Answer(Pt pt)
		{
			switch (pt)
			{
				case pt_usr_login_b001 login:
					account = login.account;
					var result = new pt_usr_login_result_b101 { user_id = (uint)Math.Abs(account.GetHashCode() % 100000) };
					if (string.IsNullOrEmpty(login.account)) result.result = 3;
					else result.roles.AddRange(Roles);
					Send(result);
					break;
				case pt_req_create_usr_b002 create:
					if (string.IsNullOrEmpty(create.name)) { Send(new pt_create_usr_result_b103 { result = 11 }); break; }
					if (NameTaken(create.name)) { Send(new pt_create_usr_result_b103 { result = NameInUse }); break; }
					var role = new create_usr_info { id = nextUid++, name = create.name, prof = create.prof, level = 1, camp = create.camp, create_time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
					lock (accounts) Roles.Add(role);
					Send(new pt_create_usr_result_b103 { uid = role.id });
					break;
				case pt_queue_ask_b004 ask:
					create_usr_info found = Roles.Find(r => r.id == ask.uid);
					if (found != null) roleId = found.id;
					Send(new pt_queue_info_b105 { index = 0 });
					if (found != null) Send(UserInfo(found));
					break;
				case pt_queue_index_b006 _:
					Send(new pt_queue_info_b105 { index = 0 });
					break;
				case pt_action_string_d004 act when act.action == 1150:
					if (NameTaken(act.data) || roleId == 0) { Send(new pt_change_name_result_d1a5 { result = NameInUse }); break; }
					lock (accounts) Roles.Find(r => r.id == roleId).name = act.data;
					Send(new pt_change_name_result_d1a5 { name = act.data });
					break;
				case pt_usr_enter_scene_b003 _:
					Send(new pt_req_load_scene_b104 { scene = CityScene, x = 10, y = 0, z = 10 });
					break;
				case pt_action_d002 act when act.action == 42:
					Send(new pt_system_time_d236 { time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
					break;
				case pt_req_task_list_d01c _:
					var tasks = new pt_task_list_d013();
					if (roleId != 0) tasks.tasks.Add(FirstMainTask());
					Send(tasks);
					break;
			}
		}
	}

	/// <summary>The result the client shows as 该名字已被使用.</summary>
	const int NameInUse = 477;

	/// <summary>
	/// A role's tasks: nothing here advances a task, so every role holds what a new role holds, the
	/// first main-line task (sort 1) of the client's TaskConfig at its first step, taken.
	/// </summary>
	static task_list_info FirstMainTask()
	{
		string path = Path.Combine(DataDir(), "Config", "TaskConfig.unity3d");
		foreach (JsonData row in JsonMapper.ToObject(File.ReadAllText(path))["infoList"])
		{
			JsonData step = row["stepList"][0];
			if ((int)step["sort"] == (int)TaskType.Main)
				return new task_list_info { taskid = (uint)(int)row["task"], taskstep = (uint)(int)step["step"], state = (int)TaskStateType.Process };
		}
		throw new InvalidDataException("no main task in " + path);
	}

	static string DataDir()
	{
		for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
			if (File.Exists(Path.Combine(dir.FullName, "Game.sln"))) return Path.Combine(dir.FullName, "data");
		return Path.Combine(Directory.GetCurrentDirectory(), "data");
	}

	/// <summary>Whether any account already has a character of that name.</summary>
	static bool NameTaken(string name)
	{
		lock (accounts)
			foreach (var list in accounts.Values)
				if (list.Exists(r => r.name == name)) return true;
		return false;
	}

	static pt_usr_info_b102 UserInfo(create_usr_info role)
	{
		return new pt_usr_info_b102
		{
			id = role.id, name = role.name, prof = role.prof, level = role.level, camp = role.camp,
			cur_hp = 500, limit_hp = 500, cur_mp = 200, limit_mp = 200, gold = 10000, money = 500, binding_coin = 200,
			exp = 0, atk = 50, def = 20, hit = 10, dod = 5, cri = 5, fighting = 1200, vip_lev = 0,
		};
	}

	public static void Broadcast(Pt pt)
	{
		List<Client> all;
		lock (clients) all = new List<Client>(clients);
		if (all.Count == 0) Console.WriteLine("no client connected");
		foreach (var c in all) c.Send(pt);
	}

	/// <summary>A packet from a JSON line: "id" or "name" picks the class, other keys set its fields.</summary>
	static Pt FromJson(string line)
	{
		JsonData j = JsonMapper.ToObject(line);
		bool byName = j.ContainsKey("name") && j["name"].IsString && ((string)j["name"]).StartsWith("pt_");
		Type t = byName ? typeof(Pt).Assembly.GetType("st.net.NetBase." + (string)j["name"]) : PtCodec.TypeOf((ushort)(int)j["id"]);
		if (t == null) throw new ArgumentException("unknown packet");
		return (Pt)JsonMapper.ToObject(Strip(j, byName).ToJson(), t);
	}

	static JsonData Strip(JsonData j, bool byName)
	{
		var copy = new JsonData();
		copy.SetJsonType(JsonType.Object);
		foreach (string key in j.Keys) if (key != (byName ? "name" : "id")) copy[key] = j[key];
		return copy;
	}
}
