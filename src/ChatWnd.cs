using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 聊天界面：频道页签切换 chatMng.CurChatType，列表为该频道的消息（ChatContentUI），私聊频道显示私聊对象
/// </summary>
public class ChatWnd : GUIBase
{
	/// <summary>
	/// 第 i 个页签为 ChatInfo.Type 的 i+1（世界、阵营、公会、队伍、私聊、系统）
	/// </summary>
	public UIToggle[] channels = new UIToggle[6];
	public UIGrid grid;
	public UILabel privateNameLab;
	public GameObject closeBtn;
	protected List<ChatContentUI> rows = new List<ChatContentUI>();

	void Awake()
	{
		mutualExclusion = false;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.CHAT); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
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
		if (_bind) GameCenter.chatMng.OnNewChatEvent += OnNewChat;
		else GameCenter.chatMng.OnNewChatEvent -= OnNewChat;
	}

	void OnChannel()
	{
		int index = System.Array.FindIndex(channels, t => t.value);
		if (index < 0) return;
		GameCenter.chatMng.CurChatType = (ChatInfo.Type)(index + 1);
		Refresh();
	}

	void OnNewChat(ChatInfo _chat)
	{
		if (_chat.chatType == GameCenter.chatMng.CurChatType) Refresh();
	}

	void Refresh()
	{
		List<ChatInfo> lines = GameCenter.chatMng.chatList.FindAll(c => c.chatType == GameCenter.chatMng.CurChatType);
		for (int i = 0; i < Mathf.Max(lines.Count, rows.Count); i++)
		{
			if (i >= rows.Count)
			{
				GameObject go = Instantiate(exResources.GetPrefab(typeof(ChatContentUI))) as GameObject;
				go.transform.SetParent(grid.transform, false);
				rows.Add(go.GetComponent<ChatContentUI>());
			}
			rows[i].gameObject.SetActive(i < lines.Count);
			if (i < lines.Count) rows[i].ShowContent(lines[i]);
		}
		grid.repositionNow = true;
		privateNameLab.text = GameCenter.chatMng.CurChatType == ChatInfo.Type.Private ? GameCenter.chatMng.PrivateChatName : string.Empty;
	}
}
