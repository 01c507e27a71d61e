/*
 * Stores the latest notice text (null becomes empty), opens the notice window, then pushes the
 * text to OnNoticeUpdateEvent listeners.
 */
using System;

/// <summary>
/// 登录公告：打开公告界面并把内容推给它
/// </summary>
public class LoginNoticeMng
{
	public event Action<string> OnNoticeUpdateEvent;
	protected string notice = string.Empty;

	public string Notice
	{
		get { return notice; }
	}

	public void OpenLoginNotice(string _content)
	{
		notice = _content ?? string.Empty;
		GameCenter.uIMng.GenGUI(GUIType.LOGINNOTICE, true);
		if (OnNoticeUpdateEvent != null) OnNoticeUpdateEvent(notice);
	}
}
