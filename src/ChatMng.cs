/*
 * Keeps the chat messages, capped at MaxChatCount, plus the channel and private partner picked
 * from other screens and a list of recent private partners. Events tell the chat window about new
 * messages and new selections. CreateNew reuses the existing GameCenter instance after resetting
 * all of this state.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 聊天：保存要显示的消息（系统频道里有获得物品的提示），记住从别处（好友、查看菜单）指定的频道和私聊对象，
/// 以及自己是否正在播放语音。
/// </summary>
public class ChatMng
{
	/// <summary>最多保留的消息条数，多了丢最早的</summary>
	public const int MaxChatCount = 50;

	public List<ChatInfo> chatList = new List<ChatInfo>();
	/// <summary>新加了一条消息</summary>
	public Action<ChatInfo> OnNewChatEvent;
	/// <summary>从别处改选了频道或私聊对象（聊天界面已开着时据此刷新）</summary>
	public Action OnSelectChatEvent;

	/// <summary>打开聊天界面时选中的频道</summary>
	public ChatInfo.Type CurChatType = ChatInfo.Type.World;
	/// <summary>私聊对象的名字</summary>
	public string PrivateChatName = string.Empty;
	/// <summary>最近私聊过的对象（新的在前）</summary>
	public List<string> recentPrivateNames = new List<string>();
	/// <summary>正在播放别人的语音（期间压低其他声音）</summary>
	public bool InterruptVoiceSelfPlaying;

	public static ChatMng CreateNew()
	{
		if (GameCenter.chatMng == null)
			return new ChatMng();
		GameCenter.chatMng.chatList.Clear();
		GameCenter.chatMng.CurChatType = ChatInfo.Type.World;
		GameCenter.chatMng.PrivateChatName = string.Empty;
		GameCenter.chatMng.recentPrivateNames.Clear();
		GameCenter.chatMng.InterruptVoiceSelfPlaying = false;
		return GameCenter.chatMng;
	}

	/// <summary>从别的界面打开聊天并选中频道，私聊时带上对象的名字</summary>
	public void SelectChatTypeByAnotherFun(ChatInfo.Type _type, string _name)
	{
		CurChatType = _type;
		PrivateChatName = _name ?? string.Empty;
		// Removing and then inserting at 0 moves a repeat partner to the front without duplicates:
		// [B, A] with A chosen becomes [A, B]; an empty name is not recorded.
		if (_type == ChatInfo.Type.Private && PrivateChatName.Length > 0)
		{
			recentPrivateNames.Remove(PrivateChatName);
			recentPrivateNames.Insert(0, PrivateChatName);
		}
		// The event fires before the switch, so a chat window that is already open redraws for the
		// new selection.
		if (OnSelectChatEvent != null) OnSelectChatEvent();
		GameCenter.uIMng.SwitchToUI(GUIType.CHAT);
	}

	/// <summary>获得物品时在系统频道加一条可点开看详情的提示</summary>
	public void SendEquipmentinfo(EquipmentInfo _info)
	{
		if (_info == null) return;
		ChatInfo chat = new ChatInfo();
		chat.chatType = ChatInfo.Type.System;
		// ItemStrColor opens an NGUI color tag, and [-] closes it after the item name.
		chat.content = "获得 " + _info.ItemStrColor + _info.ItemName + "[-] x" + _info.StackCurCount;
		chat.equipInfo = _info;
		chat.isContinEquipment = true;
		AddChat(chat);
	}

	protected void AddChat(ChatInfo _chat)
	{
		chatList.Add(_chat);
		// Each add puts at most one message over the limit, so dropping the oldest one keeps the
		// list at 50.
		if (chatList.Count > MaxChatCount)
			chatList.RemoveAt(0);
		if (OnNewChatEvent != null) OnNewChatEvent(_chat);
	}
}
