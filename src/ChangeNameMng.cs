/*
 * Sends rename and call-item requests and handles the rename result, which the constructor
 * registers as the handler for message 0xd1a5. CreateNew reuses the existing GameCenter instance
 * and resets only SynchroTime, so the constructor and its registration run only when no instance
 * exists yet.
 */
using st.net.NetBase;

/// <summary>
/// 改名（pt_action_string_d004 带新名字）和使用召集令道具（pt_action_int_d003 带道具号）；
/// SynchroTime 是最近一次使用召集令的服务器时刻，界面据此算冷却。
/// </summary>
public class ChangeNameMng
{
	public const int ActionChangeName = 1150;
	public const int ActionUseCallItem = 1151;

	/// <summary>最近一次使用召集令的时刻（MainPlayerMng.CurTime），0 为还没用过</summary>
	public int SynchroTime;

	public ChangeNameMng()
	{
		MsgHander.Regist(0xd1a5, S2C_ChangeNameResult);
	}

	public static ChangeNameMng CreateNew()
	{
		if (GameCenter.changeNameMng == null)
			return new ChangeNameMng();
		GameCenter.changeNameMng.SynchroTime = 0;
		return GameCenter.changeNameMng;
	}

	/// <summary>申请把角色名改成 _name</summary>
	public void C2S_NameRequire(string _name)
	{
		NetMsgMng.SendMsg(new pt_action_string_d004 { action = ActionChangeName, data = _name });
	}

	/// <summary>使用召集令道具，并记下使用时刻</summary>
	public void C2S_RequestUseItemCall(int _itemID)
	{
		// The item ID is widened to ulong to fit the message's data field.
		NetMsgMng.SendMsg(new pt_action_int_d003 { action = ActionUseCallItem, data = (ulong)_itemID });
		// The time is recorded when the request is sent, not when the server answers.
		SynchroTime = GameCenter.mainPlayerMng.CurTime;
	}

	/// <summary>改名结果：成功则主角换名并关闭改名界面，失败显示服务器给的提示</summary>
	protected void S2C_ChangeNameResult(Pt _pt)
	{
		pt_change_name_result_d1a5 info = _pt as pt_change_name_result_d1a5;
		if (info == null) return;
		if (info.result != 0)
		{
			// A nonzero result is itself the ID of the message to show.
			GameCenter.messageMng.AddClientMsg(info.result);
			return;
		}
		// The order on success is: rename the main player, close the rename window, then show
		// message 476 with the new name filled in.
		GameCenter.mainPlayerMng.MainPlayerInfo.UpdateName(info.name);
		GameCenter.uIMng.ReleaseGUI(GUIType.CHANGENAME);
		GameCenter.messageMng.AddClientMsg(ChangeNameSuccessMsg, new string[] { info.name });
	}

	/// <summary>改名成功的提示编号</summary>
	public const int ChangeNameSuccessMsg = 476;
}
