/*
 * Shared prompt window. Show writes plain tips to tipLab and puts messages with callbacks into the
 * dialog. The dialog message is held until OK or Cancel, and Answer then runs the matching
 * callback.
 */
using UnityEngine;

/// <summary>
/// 提示界面：普通提示显示在 tipLab，带回调的提示以对话框显示，确定/取消执行对应回调
/// </summary>
public class MessageWnd : GUIBase
{
	public UILabel tipLab;
	public GameObject dialog;
	public UILabel dialogLab;
	public GameObject okBtn;
	public GameObject cancelBtn;
	public QuickBuyUI quickBuy;
	protected MessageST curDialog;

	void Awake()
	{
		mutualExclusion = false;
		layer = GUIZLayer.TIP;
		UIEventListener.Get(okBtn).onClick = OnClickOk;
		UIEventListener.Get(cancelBtn).onClick = OnClickCancel;
		dialog.SetActive(false);
		quickBuy.gameObject.SetActive(false);
	}

	public void Show(MessageST _msg, string _content)
	{
		if (_msg.IsDialog)
		{
			// A new dialog replaces one not yet answered, and that earlier message's callbacks
			// never run.
			curDialog = _msg;
			dialogLab.text = _content;
			// Cancel appears only when a no-callback exists.
			cancelBtn.SetActive(_msg.delNo != null);
			dialog.SetActive(true);
		}
		else
		{
			tipLab.text = _content;
		}
	}

	void OnClickOk(GameObject _go)
	{
		Answer(true);
	}

	void OnClickCancel(GameObject _go)
	{
		Answer(false);
	}

	void Answer(bool _yes)
	{
		// Clears and hides before the callback runs, so the callback can open a new dialog and a
		// second click finds nothing.
		MessageST msg = curDialog;
		curDialog = null;
		dialog.SetActive(false);
		if (msg == null) return;
		MessageST.MessDel del = _yes ? msg.delYes : msg.delNo;
		// The callback receives the message ID as its only argument.
		if (del != null) del(new object[] { msg.messID });
	}
}
