/*
 * Drives the login screen: choosing a server, checking the choice against a remote white list,
 * then logging in. Opening the window fills saved credentials, requests a login notice and binds
 * to connection and server-list events. Each server-list page arrives through RefreshServer, which
 * rebuilds serverChoiceList and picks a default server; FillInfo then rebuilds the list and page
 * buttons. Picking a server in ClickSure writes the shared select fields. The login button runs
 * CheckWhiteList, which sends a signed request with selectID, stores the returned address in
 * loginMng, then logs in or connects to the queue server; OnConnectStateChange finishes the login
 * once that connection opens.
 */
using LitJson;
using XLua;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

[Hotfix]
public class LoginWnd : GUIBase
{

	/// <summary>
	/// Result codes from the white-list reply's "state" field; CheckWhiteList casts the integer
	/// straight to this enum, so the numbers must stay as they are.
	/// </summary>
	public enum LoginBackType
	{
		SUCCESS = 1,
		MAINTAIN = 0,
		SIGNERROR = -1,
		MISSING = -2,
		NOSERVERID = -3,
		EDITIONERROR = -4,
		WHITENOTFOUND = -5
	}

	public GameObject loginBtn;

	public UIInput passNameTextField;

	public UIInput passWordTextField;

	public UIInput serverIPTextField;

	public UIInput serverPortTextField;

	public GameObject devLoginBg;

	public GameObject devLoginParent;

	public GameObject platformLoginParent;

	public GameObject platformLoginBtn;

	/// <summary>
	/// Millisecond timestamp stamped by OpenNotice; the notice request sends it in both its query
	/// and its signature.
	/// </summary>
	protected long noticeDateTime;

	public GameObject choiceObj;

	public UIButton choiceBtn;

	public UIButton okBtn;

	public UIButton cancelBtn;

	public UIGrid pageFather;

	public UIGrid serverFather;

	public UILabel curSelectServerLab;

	public UILabel statusLab;

	/// <summary>
	/// Slot for the last-login server; shown only when every lastlogin field is filled.
	/// </summary>
	public ServerChoiceItem lastServerItem;

	public ServerChoiceItem introduceServerItem;

	protected ServerChoiceData curSelectData;

	protected int introduceServerID;

	protected string introduceServerName = string.Empty;

	protected string introduceServerIP = string.Empty;

	protected string introduceServerPort = string.Empty;

	protected int lastID;

	protected string lastName = string.Empty;

	protected string lastIP = string.Empty;

	protected string lastPort = string.Empty;

	protected int lastStatus;

	/// <summary>
	/// selectID, selectIP, selectedPort and selectedName hold the current choice. They are written
	/// by SetLastAndIntServer and ClickSure, and CheckWhiteList sends selectID.
	/// </summary>
	protected int selectID;

	protected string selectIP = string.Empty;

	protected string selectedPort = string.Empty;

	protected string selectedName = "0";

	protected int curPage = 1;

	protected int totalPage;

	/// <summary>
	/// Set by OnClickLoginBtn just before CheckWhiteList starts, so the query and the signature
	/// carry the same time.
	/// </summary>
	protected long dateTime;

	protected int seq;

	/// <summary>
	/// Set by OpenServerChoice so the next FillInfo opens the panel; FillInfo clears it.
	/// </summary>
	protected bool clickAsk;

	/// <summary>
	/// Last page requested; SelectPage ignores a request for the same page.
	/// </summary>
	protected int whichPage;

	/// <summary>
	/// Both dictionaries cache UI items: server items by list index, page buttons by page number
	/// from 1 to totalPage.
	/// </summary>
	protected Dictionary<int, ServerChoiceItem> serverChoiceItems = new Dictionary<int, ServerChoiceItem>();

	protected Dictionary<int, ServerPageItem> serverPageItems = new Dictionary<int, ServerPageItem>();

	protected List<ServerChoiceData> serverChoiceList = new List<ServerChoiceData>();

	protected bool isStartConnect;

	protected float startConnectTime;

	protected int loginSeralizedID;

	public string url
	{
		get;
		set;
	}

	protected LoginStage LoginStage
	{
		get
		{
			// Null whenever the current stage is not a LoginStage, and SelectPage would then fail
			// when it calls GetServerInfo.
			return GameCenter.curGameStage as LoginStage;
		}
	}

	private void Awake()
	{
		base.mutualExclusion = true;
		base.Layer = GUIZLayer.BASE;
		// The click handlers are wired only when loginBtn is assigned. Both branches below hide
		// devLoginBg and show platformLoginParent; they differ only in devLoginParent.
		if (this.loginBtn != null)
		{
			UIEventListener.Get(this.platformLoginBtn).onClick = new UIEventListener.VoidDelegate(this.OnClickLoginBtn);
			UIEventListener.Get(this.choiceBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OpenServerChoice);
		}
		if (GameCenter.instance.isPlatform)
		{
			if (this.devLoginBg != null)
			{
				this.devLoginBg.SetActive(false);
			}
			if (this.devLoginParent != null)
			{
				this.devLoginParent.SetActive(false);
			}
			if (this.platformLoginParent != null)
			{
				this.platformLoginParent.SetActive(true);
			}
		}
		else
		{
			if (this.devLoginBg != null)
			{
				this.devLoginBg.SetActive(false);
			}
			if (this.devLoginParent != null)
			{
				this.devLoginParent.SetActive(true);
			}
			if (this.platformLoginParent != null)
			{
				this.platformLoginParent.SetActive(true);
			}
		}
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		this.Refresh();
		this.PreloadModel();
		this.OpenNotice();
		this.SetBase();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		// Subscribing and unsubscribing both create new delegates. Removal still works because
		// delegates compare equal by target and method. Each bind must be matched by an unbind, or
		// the events keep calling a closed window.
		if (_bind)
		{
			GameCenter.OnConnectStateChange += new Action<bool>(this.OnConnectStateChange);
			GameCenter.loginMng.OnServerListEvent += new Action<string>(this.RefreshServer);
		}
		else
		{
			GameCenter.OnConnectStateChange -= new Action<bool>(this.OnConnectStateChange);
			GameCenter.loginMng.OnServerListEvent -= new Action<string>(this.RefreshServer);
		}
	}

	protected void Refresh()
	{
		this.passNameTextField.value = GameCenter.loginMng.Login_Name;
		this.passWordTextField.value = GameCenter.loginMng.Login_Word;
		// The queue address is filled in only in development mode and only when one is already
		// stored.
		if (GameCenter.instance.isDevelopmentPattern && !string.IsNullOrEmpty(GameCenter.loginMng.Quaue_IP))
		{
			this.serverIPTextField.value = GameCenter.loginMng.Quaue_IP;
			this.serverPortTextField.value = GameCenter.loginMng.Quaue_port.ToString();
		}
	}

	private void OpenNotice()
	{
		// A DateTime tick is 100 ns, so dividing by 10000 gives milliseconds.
		this.noticeDateTime = DateTime.Now.Ticks / 10000L;
		// The coroutine is started by name, so renaming LoginNotice stops it from starting.
		base.StartCoroutine("LoginNotice");
	}

	private IEnumerator LoginNotice()
	{
		string gameId = "209";
		if (GameCenter.instance.isPlatform)
		{
			gameId = LanreroSdkManager.Instance.GetSourceId();
		}
		// The signature is the MD5 of these parameters plus a key. The query must carry the same
		// SourceID and Time, or the server cannot match it.
		string inLineSign = "GameID=14&SourceID=" + gameId + "&Time=" + this.noticeDateTime + ":SIGN_KEY_PLACEHOLDER";
		string url = string.Empty;
		url = string.Format("http://uc.game.example/rpc/handle?Act=GetAnment&SourceID={0}&GameID=14&Time={1}&Sign={2}", gameId, this.noticeDateTime, this.StrToMD5(inLineSign));
		WWW www = new WWW(url);
		yield return www;
		JsonData myNotice = new JsonData();
		// The reply is parsed before the "state" check, so a body that is not JSON fails here
		// rather than being skipped.
		myNotice = JsonMapper.ToObject(www.text);
		if (www.isDone && www.text.Contains("state"))
		{
			// Only state 1 opens a notice, with "data" as its text; -1 and -2 are logged, and any
			// other value is ignored.
			int state = (int)myNotice["state"];
			if (state == 1)
			{
				string content = (string)myNotice["data"];
				if (GameCenter.loginNoticeMng != null)
				{
					GameCenter.loginNoticeMng.OpenLoginNotice(content);
				}
			}
			else if (state == -1)
			{
				Debug.Log("参数错误");
			}
			else if (state == -2)
			{
				Debug.Log("暂无数据");
			}
		}
		yield break;
	}

	protected void OnClickLoginBtn(GameObject _btn)
	{
		// Without a platform login, this starts the SDK login, whose result goes to
		// GameCenter.OnLoginResult. In every other case the white-list check runs with a fresh
		// timestamp.
		if (GameCenter.instance.isPlatform && !GameCenter.instance.HasPlatformLogin)
		{
			LanreroSdkManager.Instance.UsrLogin("GameCenter", "OnLoginResult");
		}
		else
		{
			this.dateTime = DateTime.Now.Ticks / 10000L;
			base.StartCoroutine("CheckWhiteList");
		}
	}

	protected void OpenServerChoice(GameObject go)
	{
		this.clickAsk = true;
		// Resetting whichPage to 0 lets the SelectPage guard pass for any page except 0, so the
		// last page is fetched again.
		this.whichPage = 0;
		this.SelectPage(this.totalPage);
	}

	private IEnumerator CheckWhiteList()
	{
		string sourceId = "0";
		if (GameCenter.instance.isPlatform)
		{
			sourceId = LanreroSdkManager.Instance.GetSourceId();
		}
		// The signature covers SourceID, SvrID and Time. The URL chosen below must send the same
		// values alongside the hash.
		string inLineSign = string.Concat(new object[]
		{
			"GameID=14&SourceID=",
			sourceId,
			"&SvrID=",
			this.selectID,
			"&Time=",
			this.dateTime,
			":SIGN_KEY_PLACEHOLDER"
		});
		string url = string.Empty;
		if (GameCenter.instance.isPlatform)
		{
			if (GameCenter.instance.isInsideTest)
			{
				url = string.Format("http://user.game.example:9902/rpc/handle?Act=WhiteList&SourceID={0}&Time={1}&Sign={2}&SvrID={3}&GameID=10", new object[]
				{
					sourceId,
					this.dateTime,
					this.StrToMD5(inLineSign),
					this.selectID
				});
			}
			else
			{
				url = string.Format("http://uc.game.example/rpc/handle?Act=WhiteList&SourceID={0}&Time={1}&Sign={2}&SvrID={3}&GameID=14", new object[]
				{
					sourceId,
					this.dateTime,
					this.StrToMD5(inLineSign),
					this.selectID
				});
			}
		}
		else if (GameCenter.instance.isInsideTest)
		{
			url = string.Format("http://203.0.113.10:9903/rpc/handle?Act=WhiteList&SourceID={0}&Time={1}&Sign={2}&SvrID={3}&GameID=10", new object[]
			{
				sourceId,
				this.dateTime,
				this.StrToMD5(inLineSign),
				this.selectID
			});
		}
		else
		{
			url = string.Format("http://uc.game.example/rpc/handle?Act=WhiteList&SourceID={0}&Time={1}&Sign={2}&SvrID={3}&GameID=14", new object[]
			{
				sourceId,
				this.dateTime,
				this.StrToMD5(inLineSign),
				this.selectID
			});
		}
		WWW www = new WWW(url);
		// The new serialize id is passed with true before waiting and false after, so each call is
		// paired around the request.
		this.loginSeralizedID = (int)NetMsgMng.CreateNewSerializeID();
		GameCenter.msgLoackingMng.UpdateSerializeList(this.loginSeralizedID, true, false);
		yield return www;
		GameCenter.msgLoackingMng.UpdateSerializeList(this.loginSeralizedID, false, false);
		JsonData jo = JsonMapper.ToObject(www.text);
		// A reply without "state" or not in JSON throws here and ends the coroutine before any
		// login step.
		int statu = (int)jo["state"];
		if (statu == 1)
		{
			if (jo["data"] != null)
			{
				if (GameCenter.instance.isPlatform)
				{
					GameCenter.loginMng.Login_ID = (int)jo["data"]["svrID"];
					GameCenter.loginMng.LoginServerName = (string)jo["data"]["name"];
					GameCenter.loginMng.Quaue_IP = (string)jo["data"]["ip"];
					GameCenter.loginMng.Quaue_port = int.Parse((string)jo["data"]["port"]);
					// A nonzero mappingSvrID replaces Login_ID. For example, svrID 12 with
					// mappingSvrID 3 leaves Login_ID 3 and MappingSvrID true.
					GameCenter.loginMng.MappingSvrID = ((int)jo["data"]["mappingSvrID"] != 0);
					if (GameCenter.loginMng.MappingSvrID)
					{
						GameCenter.loginMng.Login_ID = (int)jo["data"]["mappingSvrID"];
					}
				}
				else
				{
					GameCenter.loginMng.Login_ID = (int)jo["data"]["svrID"];
					GameCenter.loginMng.LoginServerName = (string)jo["data"]["name"];
					GameCenter.loginMng.Quaue_IP = (string)jo["data"]["ip"];
					GameCenter.loginMng.Quaue_port = int.Parse((string)jo["data"]["port"]);
					// Only the non-platform path copies the typed account name and password into
					// loginMng.
					GameCenter.loginMng.Login_Name = this.passNameTextField.value;
					GameCenter.loginMng.Login_Word = this.passWordTextField.value;
					GameCenter.loginMng.MappingSvrID = ((int)jo["data"]["mappingSvrID"] != 0);
					if (GameCenter.loginMng.MappingSvrID)
					{
						GameCenter.loginMng.Login_ID = (int)jo["data"]["mappingSvrID"];
					}
				}
			}
			else
			{
				Debug.LogError("服务器反馈的登陆信息不正确，请找运营或者王小明确认");
			}
			// This runs even when "data" was missing, using whatever address loginMng already
			// held. If a connection is already open, login is sent at once. Otherwise the queue
			// server is dialled first, and OnConnectStateChange sends the login.
			if (GameCenter.instance.IsConnected)
			{
				GameCenter.loginMng.C2S_Login();
			}
			else
			{
				this.isStartConnect = true;
				this.startConnectTime = Time.time;
				GameCenter.loginMng.C2S_ConectQueueServer(GameCenter.loginMng.Quaue_IP, GameCenter.loginMng.Quaue_port);
			}
		}
		else
		{
			// Each failure code shows message 349 with its own code string, except MAINTAIN, which
			// shows message 348. Codes outside the enum show nothing.
			switch ((LoginBackType)statu)
			{
			case LoginBackType.WHITENOTFOUND:
				GameCenter.messageMng.AddClientMsg(349, new string[]
				{
					"1005"
				});
				break;
			case LoginBackType.EDITIONERROR:
				GameCenter.messageMng.AddClientMsg(349, new string[]
				{
					"1004"
				});
				break;
			case LoginBackType.NOSERVERID:
				GameCenter.messageMng.AddClientMsg(349, new string[]
				{
					"1003"
				});
				break;
			case LoginBackType.MISSING:
				GameCenter.messageMng.AddClientMsg(349, new string[]
				{
					"1002"
				});
				break;
			case LoginBackType.SIGNERROR:
				GameCenter.messageMng.AddClientMsg(349, new string[]
				{
					"1001"
				});
				break;
			case LoginBackType.MAINTAIN:
				GameCenter.messageMng.AddClientMsg(348);
				break;
			}
		}
		yield break;
	}

	protected void SetBase()
	{
	}

	private void RefreshServer(string wwwText)
	{
		// The list is cleared first, so a bad or failed reply leaves it empty, and
		// SetLastAndIntServer then changes nothing on screen.
		this.serverChoiceList.Clear();
		if (wwwText != string.Empty && wwwText != string.Empty)
		{
			JsonData jo = JsonMapper.ToObject(wwwText);
			if (jo != null && wwwText.Contains("state"))
			{
				if ((int)jo["state"] == 1)
				{
					if (jo["data"]["introduced"] != null)
					{
						this.introduceServerID = (int)jo["data"]["introduced"]["svrid"];
						this.introduceServerName = (string)jo["data"]["introduced"]["svrname"];
						this.introduceServerIP = (string)jo["data"]["introduced"]["ip"];
						this.introduceServerPort = (string)jo["data"]["introduced"]["port"];
					}
					if (jo["data"]["lastlogin"] != null)
					{
						this.lastID = (int)jo["data"]["lastlogin"]["svrid"];
						this.lastName = (string)jo["data"]["lastlogin"]["svrname"];
						this.lastIP = (string)jo["data"]["lastlogin"]["ip"];
						this.lastPort = (string)jo["data"]["lastlogin"]["port"];
						this.lastStatus = (int)jo["data"]["lastlogin"]["status"];
					}
					if (jo["data"]["page"] != null)
					{
						this.curPage = (int)jo["data"]["page"]["pageNumber"];
						// Rounds the page count up. For example, total 25 with pageSize 10 gives
						// 25 % 10 = 5, so 2 + 1 = 3 pages, while total 20 gives 2. pageSize must
						// be nonzero or the division throws.
						if ((int)jo["data"]["page"]["total"] % (int)jo["data"]["page"]["pageSize"] != 0)
						{
							this.totalPage = (int)jo["data"]["page"]["total"] / (int)jo["data"]["page"]["pageSize"] + 1;
						}
						else
						{
							this.totalPage = (int)jo["data"]["page"]["total"] / (int)jo["data"]["page"]["pageSize"];
						}
					}
					for (int i = 0; i < jo["data"]["serverList"].Count; i++)
					{
						ServerChoiceData _data = new ServerChoiceData();
						_data.serverID = (int)jo["data"]["serverList"][i]["svrid"];
						_data.serverName = (string)jo["data"]["serverList"][i]["svrname"];
						// The raw status integer is cast to SeverStatusType, which ClickSure later
						// maps to a label.
						_data.serverStatus = (SeverStatusType)((int)jo["data"]["serverList"][i]["status"]);
						_data.serverIP = (string)jo["data"]["serverList"][i]["ip"];
						_data.serverPort = (string)jo["data"]["serverList"][i]["port"];
						this.serverChoiceList.Add(_data);
					}
				}
				else
				{
					Debug.Log("服务器验证失败或正在维护");
				}
				this.SetLastAndIntServer();
			}
		}
	}

	private void SetLastAndIntServer()
	{
		if (this.serverChoiceList.Count != 0)
		{
			// The last-login server is used only if its ID and status are nonzero and its name, IP
			// and port are non-empty. Otherwise the introduced server becomes the selection, and
			// the last-login slot is hidden.
			if (this.lastID != 0 && this.lastIP != string.Empty && this.lastName != string.Empty && this.lastPort != string.Empty && this.lastStatus != 0)
			{
				this.curSelectServerLab.text = "[b]" + this.lastName;
				// The label for the last server uses config 831 whatever lastStatus holds.
				this.statusLab.text = "[b](" + ConfigMng.Instance.GetParaRef(831).des + ")";
				this.selectIP = this.lastIP;
				this.selectID = this.lastID;
				this.selectedName = this.lastName;
				this.selectedPort = this.lastPort;
				ServerChoiceData _data = new ServerChoiceData(this.lastID, this.lastName, (SeverStatusType)this.lastStatus, this.lastIP, this.lastPort);
				this.lastServerItem.SetData(_data, new Action<ServerChoiceData>(this.SelectServer));
				this.lastServerItem.gameObject.SetActive(true);
			}
			else
			{
				this.lastServerItem.gameObject.SetActive(false);
				this.curSelectServerLab.text = "[b]" + this.introduceServerName;
				this.statusLab.text = "[b](" + ConfigMng.Instance.GetParaRef(833).des + ")";
				this.selectID = this.introduceServerID;
				this.selectIP = this.introduceServerIP;
				this.selectedPort = this.introduceServerPort;
				this.selectedName = this.introduceServerName;
			}
			ServerChoiceData _data2 = new ServerChoiceData(this.introduceServerID, this.introduceServerName, SeverStatusType.Introduce, this.introduceServerIP, this.introduceServerPort);
			this.introduceServerItem.SetData(_data2, new Action<ServerChoiceData>(this.SelectServer));
			this.FillInfo();
		}
	}

	protected string StrToMD5(string _str)
	{
		// Hashes the trimmed string's bytes in Encoding.Default and writes each of the 16 bytes as
		// two lowercase hex digits, giving 32 characters; ToLower leaves them unchanged.
		byte[] nArray = Encoding.Default.GetBytes(_str.Trim());
		MD5 md5 = new MD5CryptoServiceProvider();
		byte[] nArray1 = md5.ComputeHash(nArray);
		string str = string.Empty;
		for (int i = 0; i < nArray1.Length; i++)
		{
			str = string.Concat(str, nArray1[i].ToString("x2"));
		}
		return str.ToLower();
	}

	private void FillInfo()
	{
		// Everything is hidden first, so items left over from a longer earlier page stay hidden;
		// only indexes in the new list, and pages 1 to totalPage, are shown again.
		this.HideItems();
		this.ShowServer();
		this.ShowPage();
		// Only a refresh started by OpenServerChoice opens the panel and selects the last page's
		// toggle. Clearing the flag keeps later page clicks from doing this again.
		if (this.clickAsk)
		{
			this.choiceObj.SetActive(true);
			if (this.serverPageItems.ContainsKey(this.totalPage))
			{
				UIToggle toggle = this.serverPageItems[this.totalPage].GetComponent<UIToggle>();
				if (toggle != null)
				{
					toggle.value = true;
				}
			}
			this.clickAsk = false;
		}
	}

	private void ShowServer()
	{
		for (int i = 0; i < this.serverChoiceList.Count; i++)
		{
			// Items are reused by list index, and new ones are created only when the list is
			// longer than before.
			if (!this.serverChoiceItems.ContainsKey(i))
			{
				ServerChoiceItem item = ServerChoiceItem.CreateNew(this.serverFather.transform);
				item.SetData(this.serverChoiceList[i], new Action<ServerChoiceData>(this.SelectServer));
				this.serverChoiceItems[i] = item;
			}
			else
			{
				this.serverChoiceItems[i].SetData(this.serverChoiceList[i], new Action<ServerChoiceData>(this.SelectServer));
			}
			this.serverChoiceItems[i].gameObject.SetActive(true);
		}
		if (this.serverFather != null)
		{
			this.serverFather.Reposition();
		}
	}

	private void ShowPage()
	{
		// Counts down from totalPage to 1, so new page buttons are created last page first.
		for (int i = this.totalPage; i > 0; i--)
		{
			if (!this.serverPageItems.ContainsKey(i))
			{
				ServerPageItem item = ServerPageItem.CreateNew(this.pageFather.transform);
				item.SetData(i, new Action<int>(this.SelectPage));
				this.serverPageItems[i] = item;
			}
			else
			{
				this.serverPageItems[i].SetData(i, new Action<int>(this.SelectPage));
			}
			this.serverPageItems[i].gameObject.SetActive(true);
		}
		if (this.pageFather != null)
		{
			this.pageFather.Reposition();
		}
	}

	private void SelectServer(ServerChoiceData _data)
	{
		this.curSelectData = _data;
		// Picking any item applies it at once through ClickSure and closes the panel.
		this.ClickSure();
	}

	private void SelectPage(int _page)
	{
		// Requests for the current page are skipped. Otherwise the page is stored in loginMng and
		// fetched again; its reply comes back through RefreshServer.
		if (_page == this.whichPage)
		{
			return;
		}
		this.whichPage = _page;
		GameCenter.loginMng.CurServerPage = _page;
		this.LoginStage.GetServerInfo(_page);
	}

	private void HideItems()
	{
		// The dictionary is only read inside this loop, never changed, so enumerating its keys
		// here is allowed.
		foreach (int _key in this.serverChoiceItems.Keys)
		{
			if (this.serverChoiceItems[_key] != null)
			{
				this.serverChoiceItems[_key].gameObject.SetActive(false);
			}
		}
		for (int i = this.serverPageItems.Count; i > 0; i--)
		{
			if (this.serverPageItems[i] != null)
			{
				this.serverPageItems[i].gameObject.SetActive(false);
			}
		}
	}

	public void ClickClose()
	{
		this.choiceObj.SetActive(false);
	}

	protected void ClickSure()
	{
		if (this.curSelectData != null)
		{
			int cid = 0;
			// Maps server status to a config label: Empty 829, Busy 830, Full, New and Introduce
			// 831, Maintain and Close 832. Any other status leaves cid at 0.
			switch (this.curSelectData.serverStatus)
			{
			case SeverStatusType.Empty:
				cid = 829;
				break;
			case SeverStatusType.Busy:
				cid = 830;
				break;
			case SeverStatusType.Full:
			case SeverStatusType.New:
			case SeverStatusType.Introduce:
				cid = 831;
				break;
			case SeverStatusType.Maintain:
			case SeverStatusType.Close:
				cid = 832;
				break;
			}
			ParaConfigRef para = ConfigMng.Instance.GetParaRef(cid);
			this.statusLab.text = "[b](" + para.des + ")";
			this.curSelectServerLab.text = "[b]" + this.curSelectData.serverName;
			this.selectID = this.curSelectData.serverID;
			this.selectIP = this.curSelectData.serverIP;
			this.selectedPort = this.curSelectData.serverPort;
			this.selectedName = this.curSelectData.serverName;
		}
		// The panel closes even when nothing was selected.
		this.choiceObj.SetActive(false);
	}

	protected void OnConnectStateChange(bool _isConnect)
	{
		// The argument is ignored; login is sent only when the live connection is to the queue
		// server.
		if (GameCenter.instance.IsConnected && GameCenter.loginMng.CurConnectServerType == ServerType.QUEUE_SERVER)
		{
			GameCenter.loginMng.C2S_Login();
		}
	}

	protected void PreloadModel()
	{
		// Skips preloading when loginMng already holds create-player entries.
		if (GameCenter.loginMng.createPlayerInfoDic.Count > 0)
		{
			return;
		}
		base.StartCoroutine(this.CouPreloadModel());
	}

	private IEnumerator CouPreloadModel()
	{
		// Ends at once without loading anything.
		yield break;
	}
}
