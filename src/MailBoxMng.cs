/*
 * Keeps the mail list in an FDictionary keyed by mail id, replaced wholesale by each list packet.
 * CreateNew reuses GameCenter's manager: it unregisters the handlers and clears the mails before
 * registering again, so the handlers are not doubled. Read and attachment requests go out as
 * pt_action_int_d003 with the mail id as data. The attachment reply only marks the mail and raises
 * GotAttachmentSuccessEvent.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 邮箱：服务器下发全部邮件（pt_mail_list_d1a3），领取附件成功时下发邮件号（pt_mail_attachment_got_d1a4）；
/// 选中一封未读邮件时告诉服务器已读；领取附件时发领取请求。
/// </summary>
public class MailBoxMng
{
	public const int ActionReadMail = 1140;
	public const int ActionGetAttachment = 1141;

	protected FDictionary mailDic = new FDictionary();

	/// <summary>邮件列表有变化</summary>
	public Action OnMailListUpdateEvent;
	/// <summary>选中了一封邮件（已标为已读）</summary>
	public Action<MailBoxInfo> SelectMailItemEvent;
	/// <summary>一封邮件的附件领取成功</summary>
	public Action<MailBoxInfo> GotAttachmentSuccessEvent;

	/// <summary>邮件，键为邮件号</summary>
	public FDictionary MailDic { get { return mailDic; } }

	public static MailBoxMng CreateNew()
	{
		if (GameCenter.mailBoxMng == null)
		{
			MailBoxMng mng = new MailBoxMng();
			mng.Init();
			return mng;
		}
		GameCenter.mailBoxMng.UnRegist();
		GameCenter.mailBoxMng.Init();
		return GameCenter.mailBoxMng;
	}

	protected void Init()
	{
		MsgHander.Regist(0xd1a3, S2C_MailList);
		MsgHander.Regist(0xd1a4, S2C_GotAttachment);
	}

	protected void UnRegist()
	{
		MsgHander.UnRegist(0xd1a3, S2C_MailList);
		MsgHander.UnRegist(0xd1a4, S2C_GotAttachment);
		mailDic.Clear();
	}

	protected void S2C_MailList(Pt _pt)
	{
		pt_mail_list_d1a3 info = _pt as pt_mail_list_d1a3;
		if (info == null) return;
		// The whole dictionary is rebuilt, so mails missing from the packet disappear.
		mailDic.Clear();
		for (int i = 0; i < info.mail_info.Count; i++)
		{
			mail_info m = info.mail_info[i];
			MailBoxInfo mail = new MailBoxInfo();
			mail.mailID = (int)m.id;
			mail.mailTitle = m.title;
			mail.mailIconID = (int)m.icon;
			mail.content = m.content;
			mail.sendTime = (int)m.send_time;
			mail.endTime = (int)m.end_time;
			mail.isReaded = m.readed != 0;
			for (int j = 0; j < m.item_list.Count; j++)
				mail.attachmentList.Add(new EquipmentInfo((int)m.item_list[j].item_id, (int)m.item_list[j].item_num, EquipmentBelongTo.PREVIEW));
			// The attachment flag is derived from the item list; a mail with zero items counts as
			// having none.
			mail.isContainAttachment = mail.attachmentList.Count > 0;
			mail.SetPriority();
			mailDic[mail.mailID] = mail;
		}
		if (OnMailListUpdateEvent != null) OnMailListUpdateEvent();
	}

	protected void S2C_GotAttachment(Pt _pt)
	{
		pt_mail_attachment_got_d1a4 info = _pt as pt_mail_attachment_got_d1a4;
		// A packet of another type, or a lookup that does not give a MailBoxInfo, ends here.
		MailBoxInfo mail = info == null ? null : mailDic[(int)info.mail_id] as MailBoxInfo;
		if (mail == null) return;
		// The mail's attachments are marked as taken, with an empty list passed in.
		mail.SetMailIsGotAttachment(new List<EquipmentInfo>());
		if (GotAttachmentSuccessEvent != null) GotAttachmentSuccessEvent(mail);
	}

	/// <summary>选中邮件：未读的先标为已读并告诉服务器</summary>
	public void SelectMailItem(MailBoxInfo _info)
	{
		if (_info == null) return;
		if (!_info.isReaded)
		{
			// The mail is marked read locally before the request is sent. An already read mail
			// sends nothing.
			_info.SetMailIsReaded();
			NetMsgMng.SendMsg(new pt_action_int_d003 { action = ActionReadMail, data = (ulong)_info.mailID });
		}
		if (SelectMailItemEvent != null) SelectMailItemEvent(_info);
	}

	/// <summary>领取邮件附件，服务器成功时回 pt_mail_attachment_got_d1a4</summary>
	public void C2S_GetAttachment(MailBoxInfo _info)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003 { action = ActionGetAttachment, data = (ulong)_info.mailID });
	}
}
