/*
 * Main friend window with three tabs: friends, enemies and blacklist, each shown by its own
 * sub-window. The selected tab sets the relation type and the delete action, and decides which
 * action buttons are visible. Selecting a row in a sub-window reports its data back here, which
 * records the player id that delete and the team and chat buttons work on. Add, fast-add and
 * history open requests or other windows through GameCenter. The praise labels are rebuilt from
 * the friend manager on open and on every friend, enemy or blacklist update.
 */
using System;
using UnityEngine;
using XLua;

[Hotfix]
public class NewFriendMainWnd : GUIBase
{
	/// <summary>
	/// Set by SetCheckChange from the active tab; AddFriend uses it to choose which list and
	/// request to use.
	/// </summary>
	protected MyRelationType curRelationType;

	/// <summary>
	/// Delete request type sent with playerId; starts as the friend delete so it matches the
	/// default friends tab.
	/// </summary>
	protected MyFriendActionType action;

	/// <summary>
	/// Id of the last row selected in any tab; zero means nothing has been selected yet.
	/// </summary>
	protected ulong playerId;

	/// <summary>
	/// Only the friends tab sets this, so the team and chat buttons act on the last selected friend
	/// even after switching tabs.
	/// </summary>
	protected FriendsData friendData;

	public GameObject closeBtn;

	public FriendsSubWnd friendsSubWnd;

	public EnemySubWnd enemySubWnd;

	public BlackListSubWnd blackListSubWnd;

	public UIToggle[] toggles;

	public UILabel canPraiseNum;

	/// <summary>
	/// Praise limit shown in the label, 10 by default; Refresh subtracts the manager's count from
	/// it.
	/// </summary>
	protected int mainplayerpraiseNum;

	public UILabel myselfPraiseNum;

	public UIInput addInput;

	public UIButton addBtn;

	public UIButton fastAddBtn;

	public UIButton historyBtn;

	public GameObject teamBtn;

	public GameObject teamCannot;

	public GameObject chatBtn;

	public GameObject chatCannot;

	public GameObject delBtn;

	public NewFriendMainWnd()
	{
		this.action = MyFriendActionType.AskForDelFriend;
		// Three slots because indexes 0, 1 and 2 stand for the friends, enemy and blacklist tabs
		// throughout this class.
		this.toggles = new UIToggle[3];
		this.mainplayerpraiseNum = 10;
	}

	private void Awake()
	{
		base.layer = GUIZLayer.TOPWINDOW;
		this.mutualExclusion = true;
		this.InitSubGUIType = SubGUIType.FRIENDS;
		if (this.closeBtn != null)
		{
			UIEventListener.Get(this.closeBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.CloseWnd);
		}
		// Requests the friend and enemy data from the server as the window is created, before it
		// opens.
		GameCenter.myFriendMng.C2S_RequestFriends(MyFriendActionType.AskFriendsScene);
		GameCenter.myFriendMng.C2S_AskEnemyDate();
		// Every tab toggle shares one handler, which reads all toggle values rather than which one
		// was clicked.
		for (int i = 0; i < this.toggles.Length; i++)
		{
			if (this.toggles[i] != null)
			{
				UIEventListener.Get(this.toggles[i].gameObject).onClick = new UIEventListener.VoidDelegate(this.SetCurOpenWnd);
			}
		}
		if (this.addBtn != null)
		{
			UIEventListener.Get(this.addBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.AddFriend);
		}
		if (this.fastAddBtn != null)
		{
			UIEventListener.Get(this.fastAddBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.FastAdd);
		}
		if (this.historyBtn != null)
		{
			UIEventListener.Get(this.historyBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickHistory);
		}
		if (this.teamBtn != null)
		{
			UIEventListener.Get(this.teamBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickTeam);
		}
		if (this.chatBtn != null)
		{
			UIEventListener.Get(this.chatBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickChat);
		}
		if (this.delBtn != null)
		{
			UIEventListener.Get(this.delBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.DeleteFriend);
		}
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		this.Refresh();
	}

	protected override void OnClose()
	{
		base.OnClose();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
		{
			// Removing the handlers before adding them keeps a repeated bind from subscribing
			// twice, which would run each handler twice per event.
			GameCenter.newMyFriendMng.OnMyFriendsInfoUpdate -= this.Refresh;
			GameCenter.newMyFriendMng.OnMyEnemyInfoUpdate -= this.Refresh;
			GameCenter.newMyFriendMng.OnBlackListInfoUpdate -= this.Refresh;
			this.friendsSubWnd.OnFriendDataEvent -= this.FriendData;
			this.enemySubWnd.OnEnemyDataEvent -= this.EnemyData;
			this.blackListSubWnd.OnBlacklistDataEvent -= this.BlacklistData;
			GameCenter.newMyFriendMng.OnMyFriendsInfoUpdate += this.Refresh;
			GameCenter.newMyFriendMng.OnMyEnemyInfoUpdate += this.Refresh;
			GameCenter.newMyFriendMng.OnBlackListInfoUpdate += this.Refresh;
			this.friendsSubWnd.OnFriendDataEvent += this.FriendData;
			this.enemySubWnd.OnEnemyDataEvent += this.EnemyData;
			this.blackListSubWnd.OnBlacklistDataEvent += this.BlacklistData;
		}
		else
		{
			GameCenter.newMyFriendMng.OnMyFriendsInfoUpdate -= this.Refresh;
			GameCenter.newMyFriendMng.OnMyEnemyInfoUpdate -= this.Refresh;
			GameCenter.newMyFriendMng.OnBlackListInfoUpdate -= this.Refresh;
			this.friendsSubWnd.OnFriendDataEvent -= this.FriendData;
			this.enemySubWnd.OnEnemyDataEvent -= this.EnemyData;
			this.blackListSubWnd.OnBlacklistDataEvent -= this.BlacklistData;
		}
	}

	protected override void InitSubWndState()
	{
		base.InitSubWndState();
		// Checks the toggle that matches the starting sub-window, then SetCheckChange applies that
		// tab's buttons and switches to it.
		switch (this.curSubGUIType)
		{
		case SubGUIType.FRIENDS:
			if (this.toggles[0].gameObject != null)
			{
				this.toggles[0].value = true;
			}
			break;
		case SubGUIType.ENEMY:
			if (this.toggles[1].gameObject != null)
			{
				this.toggles[1].value = true;
			}
			break;
		case SubGUIType.BLACKLIST:
			if (this.toggles[2].gameObject != null)
			{
				this.toggles[2].value = true;
			}
			break;
		}
		this.SetCheckChange();
	}

	private void SetCurOpenWnd(GameObject obj)
	{
		this.SetCheckChange();
	}

	private void SetCheckChange()
	{
		// Resets to the base state first (fast add hidden, team and chat buttons and their
		// unavailable overlays shown) so each tab only changes what differs.
		this.HideButton();
		// The first toggle found on wins, checked in order friends, enemies, blacklist; if none is
		// on, only the reset applies.
		if (this.toggles[0].value)
		{
			this.curRelationType = MyRelationType.FRIEND;
			this.action = MyFriendActionType.AskForDelFriend;
			if (this.fastAddBtn != null)
			{
				this.fastAddBtn.gameObject.SetActive(true);
			}
			if (this.teamCannot != null)
			{
				this.teamCannot.gameObject.SetActive(false);
			}
			if (this.chatCannot != null)
			{
				this.chatCannot.gameObject.SetActive(false);
			}
			base.SwitchToSubWnd(SubGUIType.FRIENDS);
		}
		else if (this.toggles[1].value)
		{
			this.curRelationType = MyRelationType.ENEMY;
			this.action = MyFriendActionType.AskForDelRevenge;
			if (this.teamBtn != null)
			{
				this.teamBtn.gameObject.SetActive(false);
			}
			if (this.chatBtn != null)
			{
				this.chatBtn.gameObject.SetActive(false);
			}
			base.SwitchToSubWnd(SubGUIType.ENEMY);
		}
		else if (this.toggles[2].value)
		{
			this.curRelationType = MyRelationType.BLACKLIST;
			this.action = MyFriendActionType.DelBlackListForId;
			if (this.teamBtn != null)
			{
				this.teamBtn.gameObject.SetActive(false);
			}
			if (this.chatBtn != null)
			{
				this.chatBtn.gameObject.SetActive(false);
			}
			base.SwitchToSubWnd(SubGUIType.BLACKLIST);
		}
	}

	private void HideButton()
	{
		if (this.fastAddBtn != null)
		{
			this.fastAddBtn.gameObject.SetActive(false);
		}
		if (this.teamBtn != null)
		{
			this.teamBtn.gameObject.SetActive(true);
		}
		if (this.teamCannot != null)
		{
			this.teamCannot.gameObject.SetActive(true);
		}
		if (this.chatBtn != null)
		{
			this.chatBtn.gameObject.SetActive(true);
		}
		if (this.chatCannot != null)
		{
			this.chatCannot.gameObject.SetActive(true);
		}
	}

	private void CloseWnd(GameObject _go)
	{
		GameCenter.uIMng.ReleaseGUI(GUIType.FRIEND);
		GameCenter.uIMng.ReleaseGUI(GUIType.RECOMMENDFRIENDS);
		GameCenter.uIMng.ReleaseGUI(GUIType.HISTORYITEMS);
	}

	private void OnClickHistory(GameObject _go)
	{
		GameCenter.uIMng.SwitchToUI(GUIType.HISTORYITEMS, GUIType.FRIEND);
	}

	/// <summary>
	/// The typed name is checked against the active tab's list limit of 50, against existing
	/// entries and against the player's own name; duplicates and full lists show a client message,
	/// and the input is cleared except when the list is full.
	/// </summary>
	private void AddFriend(GameObject _go)
	{
		if (this.addInput != null)
		{
			string value = this.addInput.value;
			switch (this.curRelationType)
			{
			case MyRelationType.FRIEND:
				if (GameCenter.newMyFriendMng.myFriendsList.Count < 50)
				{
					if (GameCenter.newMyFriendMng.CheckPlayerIsMyFriends(value))
					{
						GameCenter.messageMng.AddClientMsg(41, new string[]
						{
							value
						});
						this.addInput.value = string.Empty;
					}
					else if (value == GameCenter.mainPlayerMng.MainPlayerInfo.Name)
					{
						this.addInput.value = string.Empty;
					}
					else
					{
						GameCenter.myFriendMng.C2S_RequestAddSearch(value);
						this.addInput.value = string.Empty;
					}
				}
				else
				{
					GameCenter.messageMng.AddClientMsg(80, new string[0]);
				}
				break;
			// Applies the same friend-list checks and add search as the friends tab.
			case MyRelationType.ENEMY:
				if (GameCenter.newMyFriendMng.myFriendsList.Count < 50)
				{
					if (GameCenter.newMyFriendMng.CheckPlayerIsMyFriends(value))
					{
						GameCenter.messageMng.AddClientMsg(41, new string[]
						{
							value
						});
						this.addInput.value = string.Empty;
					}
					else if (value == GameCenter.mainPlayerMng.MainPlayerInfo.Name)
					{
						this.addInput.value = string.Empty;
					}
					else
					{
						GameCenter.myFriendMng.C2S_RequestAddSearch(value);
						this.addInput.value = string.Empty;
					}
				}
				else
				{
					GameCenter.messageMng.AddClientMsg(80, new string[0]);
				}
				break;
			// Checks the blacklist count and entries, then adds by name.
			case MyRelationType.BLACKLIST:
				if (GameCenter.newMyFriendMng.blackList.Count < 50)
				{
					if (GameCenter.newMyFriendMng.CheckPlayerIsBalckList(value))
					{
						GameCenter.messageMng.AddClientMsg(41, new string[]
						{
							value
						});
						this.addInput.value = string.Empty;
					}
					else if (value == GameCenter.mainPlayerMng.MainPlayerInfo.Name)
					{
						this.addInput.value = string.Empty;
					}
					else
					{
						GameCenter.myFriendMng.C2S_AddBlackListForName(value);
						this.addInput.value = string.Empty;
					}
				}
				else
				{
					GameCenter.messageMng.AddClientMsg(80, new string[0]);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Asks the server for recommendations, then shows the recommend window with this window passed
	/// as the second argument.
	/// </summary>
	private void FastAdd(GameObject _go)
	{
		GameCenter.myFriendMng.C2S_RequestFriends(MyFriendActionType.AskForRecommend);
		GameCenter.uIMng.SwitchToUI(GUIType.RECOMMENDFRIENDS, GUIType.FRIEND);
	}

	/// <summary>
	/// Only acts when a friend has been selected; friendsState picks between sending an invite and
	/// showing a client message.
	/// </summary>
	private void OnClickTeam(GameObject _go)
	{
		if (this.friendData != null)
		{
			if (this.friendData.friendsState)
			{
				GameCenter.teamMng.C2S_TeamInvite(this.friendData.friendsID);
				GameCenter.messageMng.AddClientMsg(89, new string[0]);
			}
			else
			{
				GameCenter.messageMng.AddClientMsg(68, new string[0]);
			}
		}
	}

	private void OnClickChat(GameObject _go)
	{
		if (this.friendData != null)
		{
			if (this.friendData.friendsState)
			{
				GameCenter.chatMng.SelectChatTypeByAnotherFun(ChatInfo.Type.Private, this.friendData.friendsName);
			}
			else
			{
				GameCenter.messageMng.AddClientMsg(87, new string[0]);
			}
		}
	}

	private void DeleteFriend(GameObject _go)
	{
		// Zero is the field's default, so deleting before any row is selected only logs an error.
		if (this.playerId == 0uL)
		{
			Debug.LogError("玩家id数据错误");
		}
		else
		{
			// Message 57 takes a confirm and a cancel callback; the request is sent with the
			// playerId and action current when the player confirms, and cancel does nothing.
			GameCenter.messageMng.AddClientMsg(57, delegate(object[] a)
			{
				GameCenter.myFriendMng.C2S_RequestDelFriend(this.playerId, this.action);
			}, delegate(object[] a)
			{
			});
		}
	}

	private void FriendData(FriendsData _friendData)
	{
		this.friendData = _friendData;
		this.playerId = _friendData.friendsID;
	}

	/// <summary>
	/// Enemy and blacklist selections only update playerId, leaving friendData as it was.
	/// </summary>
	private void EnemyData(EnemyData enemyData)
	{
		this.playerId = enemyData.enemyID;
	}

	private void BlacklistData(BlacklistData blacklistData)
	{
		this.playerId = blacklistData.blackListID;
	}

	private void Refresh()
	{
		if (this.canPraiseNum != null)
		{
			// Shows remaining over limit in NGUI color tags, e.g. MyPraiseNum 3 gives 7 in green
			// then /10 in red.
			this.canPraiseNum.text = string.Concat(new object[]
			{
				"[b][A4E66F]",
				this.mainplayerpraiseNum - GameCenter.newMyFriendMng.MyPraiseNum,
				"[-][F26354]/",
				this.mainplayerpraiseNum
			});
		}
		if (this.myselfPraiseNum != null)
		{
			this.myselfPraiseNum.text = "[b]" + GameCenter.newMyFriendMng.MyselfPraise.ToString();
		}
	}
}
