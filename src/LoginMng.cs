/*
 * Drives login. It keeps the account name and password in PlayerPrefs, connects to the queue
 * server, and sends login, character creation and queue requests. The four replies are handled by
 * the handlers registered in the constructor. A successful login switches the connect state to the
 * game server and then either queues the first role or goes to character selection. The user-info
 * reply builds the MainPlayerMng, raises the creation and update events, and then asks to enter
 * the game. Other screens learn of server lists, queue positions and created roles through the
 * events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// 登录：账号与所选服务器，连接排队服务器、登录、创建角色、排队进入游戏；收到角色信息后创建主角管理器
/// </summary>
public class LoginMng
{
	public enum ConnectServerType
	{
		NONE,
		QUEUE,
		GAME,
	}
	public enum SDKPlatform
	{
		NONE,
		LANRERO,
	}

	const string NameKey = "Login_Name";
	const string WordKey = "Login_Word";

	/// <summary>
	/// 服务器列表返回（账号服务的原始文本）
	/// </summary>
	public event Action<string> OnServerListEvent;
	/// <summary>
	/// 排队位置变化
	/// </summary>
	public event Action<int> OnQueueChange;
	/// <summary>
	/// 角色创建成功，参数为新角色编号
	/// </summary>
	public event Action<ulong> OnReCreateCharResult;
	/// <summary>
	/// 主角信息替换（重新登录或切线）
	/// </summary>
	public event Action UpdateMainPlayInfoEvent;

	public int Login_ID;
	public string LoginServerName = string.Empty;
	public string Quaue_IP = string.Empty;
	public int Quaue_port;
	public bool MappingSvrID;
	public int CurServerPage = 1;
	public int PlatformId;
	/// <summary>
	/// 新角色默认阵营
	/// </summary>
	public int DefaultCamp = 2;
	public Dictionary<int, PlayerBaseInfo> createPlayerInfoDic = new Dictionary<int, PlayerBaseInfo>();
	/// <summary>
	/// 账号下的角色
	/// </summary>
	public List<create_usr_info> roleList = new List<create_usr_info>();
	protected ServerType curConnectServerType = ServerType.NONE;
	protected string loginName;
	protected string loginWord;
	protected uint userID;
	protected ulong curRoleID;

	/// <summary>
	/// Reads any saved account and password, empty when none are stored, then registers the
	/// handlers for the login, create, queue and user-info replies.
	/// </summary>
	public LoginMng()
	{
		loginName = PlayerPrefs.GetString(NameKey, string.Empty);
		loginWord = PlayerPrefs.GetString(WordKey, string.Empty);
		MsgHander.Regist(0xb101, S2C_LoginResult);
		MsgHander.Regist(0xb103, S2C_CreateCharResult);
		MsgHander.Regist(0xb105, S2C_QueueInfo);
		MsgHander.Regist(0xb102, S2C_UsrInfo);
	}

	/// <summary>
	/// 账号，记在本机
	/// </summary>
	public string Login_Name
	{
		get { return loginName; }
		set
		{
			// Null is stored as empty, and each set is written straight to PlayerPrefs.
			loginName = value ?? string.Empty;
			PlayerPrefs.SetString(NameKey, loginName);
		}
	}

	public string Login_Word
	{
		get { return loginWord; }
		set
		{
			loginWord = value ?? string.Empty;
			PlayerPrefs.SetString(WordKey, loginWord);
		}
	}

	/// <summary>
	/// 账号名的字节，供平台记录用
	/// </summary>
	public byte[] Base64Name
	{
		// Returns the plain UTF-8 bytes of the name, with no further encoding.
		get { return Encoding.UTF8.GetBytes(loginName); }
	}

	public ServerType CurConnectServerType
	{
		get { return curConnectServerType; }
	}

	public uint UserID
	{
		get { return userID; }
	}

	public ulong CurRoleID
	{
		get { return curRoleID; }
	}

	/// <summary>
	/// 创角界面的各职业预览：每个职业一份 1 级角色信息，穿该职业的默认外观
	/// </summary>
	public void InitCreatePlayerInfo()
	{
		createPlayerInfoDic.Clear();
		// One entry per profession, keyed by its int value. A profession with no PlayerConfig is
		// left out.
		foreach (EquipmentProfType prof in new EquipmentProfType[] { EquipmentProfType.WARRIOR, EquipmentProfType.SORCERER, EquipmentProfType.MEGIC })
		{
			PlayerConfig cfg = ConfigMng.Instance.GetPlayerConfig((int)prof);
			if (cfg == null) continue;
			create_usr_info info = new create_usr_info();
			info.prof = (uint)prof;
			info.level = 1;
			info.camp = (uint)DefaultCamp;
			info.name = cfg.name;
			// Each default equipment id from the config goes into the record before it is wrapped
			// as an OtherPlayerInfo.
			foreach (int equip in cfg.defaultEquipList)
			{
				info.equip_id_list.Add(new create_usr_info__equip_id_list() { equip_id = (uint)equip });
			}
			createPlayerInfoDic[(int)prof] = new OtherPlayerInfo(new PlayerBaseData(info));
		}
	}

	public void ServerListLoaded(string _text)
	{
		if (OnServerListEvent != null) OnServerListEvent(_text);
	}

	/// <summary>
	/// 连接排队服务器，连上后由登录界面发登录请求
	/// </summary>
	public void C2S_ConectQueueServer(string _ip, int _port)
	{
		// The state is set before connecting. If ConnectServer returns false, it is reset to NONE
		// and client message 347 is shown.
		curConnectServerType = ServerType.QUEUE_SERVER;
		if (!NetMsgMng.ConnectServer(_ip, _port))
		{
			curConnectServerType = ServerType.NONE;
			GameCenter.messageMng.AddClientMsg(347);
		}
	}

	public void C2S_Login()
	{
		pt_usr_login_b001 msg = new pt_usr_login_b001();
		msg.account = loginName;
		msg.password = loginWord;
		msg.server_id = Login_ID;
		// The source id comes from the SDK only when GameCenter.instance.isPlatform is set;
		// otherwise it is "0".
		msg.source_id = GameCenter.instance.isPlatform ? LanreroSdkManager.Instance.GetSourceId() : "0";
		NetMsgMng.SendMsg(msg);
	}

	public void C2S_ReqCreateChar(int _prof, string _name, int _camp)
	{
		pt_req_create_usr_b002 msg = new pt_req_create_usr_b002();
		msg.prof = (uint)_prof;
		msg.name = _name;
		msg.camp = (uint)_camp;
		NetMsgMng.SendMsg(msg);
	}

	public void C2S_AskQueue(ulong _roleID)
	{
		curRoleID = _roleID;
		pt_queue_ask_b004 msg = new pt_queue_ask_b004();
		// The full id is kept in curRoleID, but only its low 32 bits are sent as uid.
		msg.uid = (uint)_roleID;
		NetMsgMng.SendMsg(msg);
	}

	public void C2S_AskQueueIndex()
	{
		NetMsgMng.SendMsg(new pt_queue_index_b006());
	}

	public void C2S_CancelQueue()
	{
		NetMsgMng.SendMsg(new pt_queue_cancel_b005());
	}

	/// <summary>
	/// 登录结果：有角色则用第一个角色排队，没有则去创建角色
	/// </summary>
	protected void S2C_LoginResult(Pt _pt)
	{
		pt_usr_login_result_b101 info = _pt as pt_usr_login_result_b101;
		if (info == null) return;
		// A non-zero result is shown as a client message and leaves the connect state unchanged.
		if (info.result != 0)
		{
			GameCenter.messageMng.AddClientMsg(info.result);
			return;
		}
		curConnectServerType = ServerType.GAME_SERVER;
		userID = info.user_id;
		roleList = info.roles;
		if (roleList.Count > 0)
		{
			// Queues straight away with the first role in the list; no role is picked by the
			// player here.
			C2S_AskQueue(roleList[0].id);
		}
		else
		{
			GameCenter.instance.GoSelectChar();
		}
	}

	protected void S2C_CreateCharResult(Pt _pt)
	{
		pt_create_usr_result_b103 info = _pt as pt_create_usr_result_b103;
		if (info == null) return;
		if (info.result != 0)
		{
			GameCenter.messageMng.AddClientMsg(info.result);
			return;
		}
		// Only a successful creation raises the event, with the new role's id.
		if (OnReCreateCharResult != null) OnReCreateCharResult(info.uid);
	}

	protected void S2C_QueueInfo(Pt _pt)
	{
		pt_queue_info_b105 info = _pt as pt_queue_info_b105;
		if (info == null) return;
		if (OnQueueChange != null) OnQueueChange(info.index);
	}

	/// <summary>
	/// 角色信息：建立主角与游戏管理器，然后请求进入场景
	/// </summary>
	protected void S2C_UsrInfo(Pt _pt)
	{
		pt_usr_info_b102 info = _pt as pt_usr_info_b102;
		if (info == null) return;
		// Listeners of OnCreateNew and UpdateMainPlayInfoEvent already see the new manager in
		// GameCenter. The enter-game request is sent last.
		GameCenter.mainPlayerMng = MainPlayerMng.CreateNew(new MainPlayerInfo(info));
		if (MainPlayerMng.OnCreateNew != null) MainPlayerMng.OnCreateNew();
		if (UpdateMainPlayInfoEvent != null) UpdateMainPlayInfoEvent();
		GameCenter.mainPlayerMng.C2S_LoginInGame();
	}
}
