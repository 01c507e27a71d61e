/*
 * Shows the messages of chatMng's current channel. On the private channel it also shows the
 * partner's name and the recent partners who are still friends. A toggle change writes the channel
 * back to chatMng; a new message on that channel or a selection made elsewhere redraws the window.
 * Rows are reused and surplus rows hidden rather than destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 聊天界面：频道页签切换 chatMng.CurChatType，列表为该频道的消息（ChatContentUI），私聊频道显示私聊对象，
/// 以及最近私聊过的好友（MyFriendsLately），点一个即改为与他私聊
/// </summary>
public class ChatWnd : GUIBase
{
	/// <summary>
	/// 第 i 个页签为 ChatInfo.Type 的 i+1（世界、阵营、公会、队伍、私聊、系统）
	/// </summary>
	public UIToggle[] channels = new UIToggle[6];
	public UIGrid grid;
	public UILabel privateNameLab;
	public UIGrid latelyGrid;
	public GameObject closeBtn;
	protected List<ChatContentUI> rows = new List<ChatContentUI>();
	protected List<MyFriendsLately> latelyRows = new List<MyFriendsLately>();

	void Awake()
	{
		mutualExclusion = false;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.CHAT); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		ShowSelected();
	}

	void ShowSelected()
	{
		// Channel value 1 maps to toggle 0, so this works only while the ChatInfo.Type values run
		// from 1 to 6.
		channels[(int)GameCenter.chatMng.CurChatType - 1].value = true;
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		for (int i = 0; i < channels.Length; i++)
		{
			if (_bind) EventDelegate.Add(channels[i].onChange, OnChannel);
			else EventDelegate.Remove(channels[i].onChange, OnChannel);
		}
		if (_bind) { GameCenter.chatMng.OnNewChatEvent += OnNewChat; GameCenter.chatMng.OnSelectChatEvent += ShowSelected; }
		else { GameCenter.chatMng.OnNewChatEvent -= OnNewChat; GameCenter.chatMng.OnSelectChatEvent -= ShowSelected; }
	}

	void OnChannel()
	{
		// Uses the first checked toggle; if none is checked, the channel stays as it was.
		int index = System.Array.FindIndex(channels, t => t.value);
		if (index < 0) return;
		GameCenter.chatMng.CurChatType = (ChatInfo.Type)(index + 1);
		Refresh();
	}

	void OnNewChat(ChatInfo _chat)
	{
		// Messages on other channels are kept in chatMng but do not redraw this view.
		if (_chat.chatType == GameCenter.chatMng.CurChatType) Refresh();
	}

	void Refresh()
	{
		// The full list is filtered again on each redraw, so a channel never shows more than the
		// 50 kept messages.
		List<ChatInfo> lines = GameCenter.chatMng.chatList.FindAll(c => c.chatType == GameCenter.chatMng.CurChatType);
		// The loop runs to the larger count, so missing rows are created and surplus ones hidden:
		// 3 lines and 5 rows show 3 and hide 2.
		for (int i = 0; i < Mathf.Max(lines.Count, rows.Count); i++)
		{
			if (i >= rows.Count)
			{
				GameObject go = Instantiate(exResources.GetPrefab(typeof(ChatContentUI)));
				// Passing false keeps the prefab's local position and scale under the grid.
				go.transform.SetParent(grid.transform, false);
				rows.Add(go.GetComponent<ChatContentUI>());
			}
			rows[i].gameObject.SetActive(i < lines.Count);
			if (i < lines.Count) rows[i].ShowContent(lines[i]);
		}
		grid.repositionNow = true;
		privateNameLab.text = GameCenter.chatMng.CurChatType == ChatInfo.Type.Private ? GameCenter.chatMng.PrivateChatName : string.Empty;
		RefreshLately();
	}

	void RefreshLately()
	{
		List<FriendsData> contacts = new List<FriendsData>();
		if (GameCenter.chatMng.CurChatType == ChatInfo.Type.Private)
			foreach (string name in GameCenter.chatMng.recentPrivateNames)
			{
				// Recent names that no longer match a friend are skipped, so the list can be
				// shorter than recentPrivateNames.
				FriendsData info = GameCenter.newMyFriendMng.myFriendsList.Find(f => f.friendsName == name);
				if (info != null) contacts.Add(info);
			}
		for (int i = 0; i < Mathf.Max(contacts.Count, latelyRows.Count); i++)
		{
			if (i >= latelyRows.Count) latelyRows.Add(MyFriendsLately.CreateNewRecently(null, latelyGrid.transform, OnClickLately));
			latelyRows[i].gameObject.SetActive(i < contacts.Count);
			if (i >= contacts.Count) continue;
			// 行用好友条的预制体，名字和点击所带的好友由其 MyFriendItem 填
			latelyRows[i].GetComponent<MyFriendItem>().FriendsSetData(contacts[i], OnClickLately);
		}
		latelyGrid.repositionNow = true;
	}

	void OnClickLately(GameObject _go)
	{
		FriendsData info = UIEventListener.Get(_go).parameter as FriendsData;
		// This goes through SelectChatTypeByAnotherFun, which moves the partner to the front of
		// the recent list and fires the event that redraws this window.
		if (info != null) GameCenter.chatMng.SelectChatTypeByAnotherFun(ChatInfo.Type.Private, info.friendsName);
	}
}
