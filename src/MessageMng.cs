/*
 * Client prompts. Every overload ends in AddClientMsg(MessageST), which resolves the text with
 * GetText, adds it to a capped history, logs it, opens the MESSAGE window and hands it the
 * message. Quick buy keeps one pending callback and one inventory subscription, and the callback
 * runs once on the next purchase success.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 客户端提示：文本来自配置表 ErrorCodeConfig，由 MessageWnd 显示
/// </summary>
public class MessageMng
{
	/// <summary>
	/// 最近显示过的提示文本，最多保留 maxHistory 条
	/// </summary>
	public List<string> history = new List<string>();
	/// <summary>
	/// When a 21st entry is added, the oldest one is removed.
	/// </summary>
	const int maxHistory = 20;
	protected System.Action quickBuyCallBack;

	public void AddClientMsg(int _id)
	{
		AddClientMsg(new MessageST() { messID = _id });
	}

	public void AddClientMsg(int _id, string[] _words)
	{
		// A null array becomes empty so the fill loop in GetText can run.
		AddClientMsg(new MessageST() { messID = _id, words = _words ?? new string[0] });
	}

	public void AddClientMsg(int _id, string _word)
	{
		AddClientMsg(_id, new string[] { _word });
	}

	public void AddClientMsg(int _id, MessageST.MessDel _yes, MessageST.MessDel _no = null)
	{
		AddClientMsg(new MessageST() { messID = _id, delYes = _yes, delNo = _no });
	}

	public void AddClientMsg(int _id, string[] _words, MessageST.MessDel _yes, MessageST.MessDel _no = null)
	{
		AddClientMsg(new MessageST() { messID = _id, words = _words ?? new string[0], delYes = _yes, delNo = _no });
	}

	public void AddClientMsg(int _id, string _word, MessageST.MessDel _yes, MessageST.MessDel _no = null)
	{
		AddClientMsg(_id, new string[] { _word }, _yes, _no);
	}

	/// <summary>
	/// 以物品名填入提示（如“某物品不足”）；_quickBuy 且该物品可快速购买时随即打开快速购买一个
	/// </summary>
	public void AddClientMsg(int _id, int _itemID, bool _quickBuy)
	{
		EquipmentRef item = ConfigMng.Instance.GetEquipmentRef(_itemID);
		// An unknown item falls back to its ID as the displayed name.
		AddClientMsg(_id, new string[] { item == null ? _itemID.ToString() : item.name });
		// Quick buy opens only when the item config has quick_buy above 0.
		if (_quickBuy && item != null && item.quick_buy > 0) OpenQuickBuyUI(new EquipmentInfo(_itemID, 1, EquipmentBelongTo.PREVIEW), null);
	}

	/// <summary>
	/// 获得物品提示：物品名与数量填入
	/// </summary>
	public void AddClientMsg(EquipmentInfo _info, int _id)
	{
		AddClientMsg(_id, new string[] { _info.ItemName, _info.StackCurCount.ToString() });
	}

	public void AddClientMsg(List<EquipmentInfo> _infos, int _id)
	{
		List<string> names = new List<string>();
		// Gives, for example, "Herbx3,Orex1" as the single fill-in value.
		foreach (EquipmentInfo info in _infos) names.Add(info.ItemName + "x" + info.StackCurCount);
		AddClientMsg(_id, new string[] { string.Join(",", names.ToArray()) });
	}

	/// <summary>
	/// 打开快速购买，买成功后执行 _onBought
	/// </summary>
	public void OpenQuickBuyUI(EquipmentInfo _info, System.Action _onBought)
	{
		// A second call before a purchase replaces the pending callback.
		quickBuyCallBack = _onBought;
		// Removing before adding keeps a single subscription across repeated opens.
		GameCenter.inventoryMng.QuickBuySuccesEvent -= OnQuickBuySucces;
		GameCenter.inventoryMng.QuickBuySuccesEvent += OnQuickBuySucces;
		GameCenter.uIMng.GenGUI(GUIType.MESSAGE, true);
		MessageWnd wnd = GameCenter.uIMng.GetGui<MessageWnd>();
		// Without a window it returns, but the callback and subscription stay in place.
		if (wnd == null) return;
		wnd.quickBuy.gameObject.SetActive(true);
		wnd.quickBuy.Refresh(new List<EquipmentInfo>() { _info });
	}

	protected void OnQuickBuySucces()
	{
		// Unsubscribes and clears the callback before running it, so it runs once and can start
		// another quick buy.
		GameCenter.inventoryMng.QuickBuySuccesEvent -= OnQuickBuySucces;
		System.Action callBack = quickBuyCallBack;
		quickBuyCallBack = null;
		if (callBack != null) callBack();
	}

	/// <summary>
	/// 直接显示一段文本
	/// </summary>
	public void AddClientMsg(string _text, bool _isTip)
	{
		// Non-empty text makes GetText return it without a config lookup.
		AddClientMsg(new MessageST() { text = _text });
	}

	public void AddClientMsg(MessageST _msg)
	{
		string content = GetText(_msg);
		history.Add(content);
		if (history.Count > maxHistory) history.RemoveAt(0);
		Debug.Log("[提示] " + content);
		GameCenter.uIMng.GenGUI(GUIType.MESSAGE, true);
		MessageWnd wnd = GameCenter.uIMng.GetGui<MessageWnd>();
		if (wnd != null) wnd.Show(_msg, content);
	}

	/// <summary>
	/// 提示的文本：配置的格式串按 {0}{1}… 填入参数
	/// </summary>
	public string GetText(MessageST _msg)
	{
		if (!string.IsNullOrEmpty(_msg.text)) return _msg.text;
		ServerMSGRef msgRef = ConfigMng.Instance.GetServerMSGRef(_msg.messID);
		// A missing config entry shows the bare ID.
		if (msgRef == null) return _msg.messID.ToString();
		string content = msgRef.des;
		for (int i = 0; i < _msg.words.Length; i++)
		{
			// With des "{0} gained {1}" and words Ore and 3 this gives "Ore gained 3";
			// placeholders without a word stay as they are.
			content = content.Replace("{" + i + "}", _msg.words[i]);
		}
		return content;
	}
}
