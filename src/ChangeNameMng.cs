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
		NetMsgMng.SendMsg(new pt_action_int_d003 { action = ActionUseCallItem, data = (ulong)_itemID });
		SynchroTime = GameCenter.mainPlayerMng.CurTime;
	}
}
