/*
 * Tracks whether the player is waiting in the peak-battle match queue, and lets other actions ask
 * to leave the queue first.
 */
using System;
using st.net.NetBase;

/// <summary>
/// 巅峰之战（天梯）匹配状态
/// </summary>
public class ToppkMng
{
	/// <summary>正在巅峰之战匹配中（由匹配开始/取消消息设置）</summary>
	public bool isMatchToppk;

	public static ToppkMng CreateNew()
	{
		// Reuses the existing instance, but every call clears the matching flag.
		ToppkMng mng = GameCenter.toppkMng == null ? new ToppkMng() : GameCenter.toppkMng;
		mng.isMatchToppk = false;
		return mng;
	}

	/// <summary>
	/// 巅峰匹配中要做别的事：询问是否取消匹配，确定后取消并执行 _callBack，返回 true；
	/// 没在匹配中返回 false，由调用者自己执行
	/// </summary>
	public bool IsAbandonToppkMatch(Action _callBack)
	{
		if (!isMatchToppk) return false;
		// Confirming sends the cancel action, clears the flag and then runs _callBack. Declining
		// does nothing, so the match continues and the requested action is dropped.
		GameCenter.messageMng.AddClientMsg(275, delegate
		{
			NetMsgMng.SendMsg(new pt_action_d002() { action = 1460 });
			isMatchToppk = false;
			if (_callBack != null) _callBack();
		}, delegate { });
		return true;
	}
}
