/*
 * Mailbox window that copies the manager's mail dictionary into a list, sorts it, fills one row
 * per mail and shows the selected mail in the detail panel. Rows are fetched through GridRow from
 * the items pool, the item template and the grid. curInfo is the shared selection: ShowMail sets
 * it, RefreshList keeps it only while the mail still exists, and the attachment button sends it.
 * Events are bound while the window is open, so list updates redraw the rows and selection or
 * attachment success redraws the panel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 邮箱（GUIType.MAILBOX）：mailBoxMng 的邮件按优先级（未读带附件在前）各一行 MailItem，点一行即选中并已读；
/// 右侧显示选中邮件的标题、发送时间、正文与附件，带附件时可点领取。邮件列表变化、选中邮件或附件领取成功时重画
/// </summary>
public class MailBoxWnd : GUIBase
{
	public UIGrid grid;
	public MailItem item;
	public UILabel titleLab;
	public UILabel timeLab;
	public UILabel contentLab;
	public ItemUIContainer attachments;
	public GameObject closeBtn;
	public GameObject getAttachmentBtn;
	protected List<MailItem> items = new List<MailItem>();
	protected MailBoxInfo curInfo;

	void Awake()
	{
		layer = GUIZLayer.TOPWINDOW;
		mutualExclusion = true;
		// The template stays hidden so only the rows built from it are visible.
		item.gameObject.SetActive(false);
		// Rows cloned from the template keep this toggle group, so only one row stays checked.
		item.toggle.group = 10900;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.MAILBOX); };
		// Sends whatever mail is selected at click time; ShowMail shows the button only when that
		// mail has attachments.
		UIEventListener.Get(getAttachmentBtn).onClick = delegate { GameCenter.mailBoxMng.C2S_GetAttachment(curInfo); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		RefreshList();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
		{
			GameCenter.mailBoxMng.OnMailListUpdateEvent += RefreshList;
			GameCenter.mailBoxMng.SelectMailItemEvent += ShowMail;
			GameCenter.mailBoxMng.GotAttachmentSuccessEvent += ShowMail;
		}
		else
		{
			GameCenter.mailBoxMng.OnMailListUpdateEvent -= RefreshList;
			GameCenter.mailBoxMng.SelectMailItemEvent -= ShowMail;
			GameCenter.mailBoxMng.GotAttachmentSuccessEvent -= ShowMail;
		}
	}

	void RefreshList()
	{
		List<MailBoxInfo> list = new List<MailBoxInfo>();
		foreach (object o in GameCenter.mailBoxMng.MailDic.Values) list.Add(o as MailBoxInfo);
		// Lower priority comes first, and within the same priority the newest mail comes first,
		// e.g. sendTime 200 before 100.
		list.Sort((a, b) => a.priority != b.priority ? a.priority.CompareTo(b.priority) : b.sendTime.CompareTo(a.sendTime));
		for (int i = 0; i < list.Count; i++) GridRow(items, item, grid, i).FillInfo(list[i]);
		// Hides rows left over from a longer earlier list.
		for (int i = list.Count; i < items.Count; i++) items[i].gameObject.SetActive(false);
		grid.repositionNow = true;
		// Re-reads the selected mail from the dictionary so the panel shows fresh data, or clears
		// the panel if that mail is gone.
		ShowMail(curInfo != null && GameCenter.mailBoxMng.MailDic.ContainsKey(curInfo.mailID) ? GameCenter.mailBoxMng.MailDic[curInfo.mailID] as MailBoxInfo : null);
	}

	void ShowMail(MailBoxInfo _info)
	{
		curInfo = _info;
		titleLab.text = _info == null ? string.Empty : _info.MailTitle;
		timeLab.text = _info == null ? string.Empty : _info.SendTime;
		contentLab.text = _info == null ? string.Empty : _info.MailContent;
		// An empty list instead of null makes the container clear its icons.
		attachments.RefreshItems(_info == null ? new List<EquipmentInfo>() : _info.attachmentList);
		getAttachmentBtn.SetActive(_info != null && _info.isContainAttachment);
	}
}
