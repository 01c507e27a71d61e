/*
 * Tracks revive state for the main player. The handlers for 0xd60e and 0xd60f store the day's
 * revive count and the time of the last successful revive, then raise the matching callback. The
 * C2S methods send revive and count requests as action messages. CreateNew reuses
 * GameCenter.rebornMng, unregistering its handlers before Init resets the fields and registers
 * them again.
 */
using System;
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 复活：复活请求、当日复活次数与复活结果
/// </summary>
public class RebornMng
{
	/// <summary>当日已复活次数，-1 为还没收到</summary>
	public int RebornTimes = -1;
	/// <summary>上次复活成功时的 Time.time（整秒），0 为还没复活过</summary>
	public int SuccessTime;
	/// <summary>本场景死亡后自动复活</summary>
	public bool AutoRelive;
	/// <summary>请求复活时主角所在的位置</summary>
	public Vector3 CurPlayerPos;

	/// <summary>复活成功，参数为复活方式</summary>
	public Action<int> OnRebornEvent;
	public Action OnGetRebornTimesEvent;

	public static RebornMng CreateNew(MainPlayerMng _mng)
	{
		RebornMng mng = GameCenter.rebornMng;
		if (mng == null)
			mng = new RebornMng();
		else
			mng.UnRegist();
		mng.Init();
		return mng;
	}

	protected void Init()
	{
		// Resetting to -1 lets callers tell a real count of 0 apart from no reply yet after a
		// re-create.
		RebornTimes = -1;
		SuccessTime = 0;
		AutoRelive = false;
		MsgHander.Regist(0xd60e, S2C_GotRebornTimes);
		MsgHander.Regist(0xd60f, S2C_GotRebornSucc);
	}

	protected void UnRegist()
	{
		MsgHander.UnRegist(0xd60e, S2C_GotRebornTimes);
		MsgHander.UnRegist(0xd60f, S2C_GotRebornSucc);
	}

	protected void S2C_GotRebornTimes(Pt _info)
	{
		pt_reborn_times_d60e pt = _info as pt_reborn_times_d60e;
		if (pt == null) return;
		// The unsigned count is cast to int, replacing the -1 initial marker.
		RebornTimes = (int)pt.times;
		if (OnGetRebornTimesEvent != null) OnGetRebornTimesEvent();
	}

	protected void S2C_GotRebornSucc(Pt _info)
	{
		pt_reborn_succ_d60f pt = _info as pt_reborn_succ_d60f;
		if (pt == null) return;
		// Time.time is seconds since startup, truncated here; 12.8 is stored as 12.
		SuccessTime = (int)Time.time;
		// reborn_type is cast to int and passed to subscribers as the revive method.
		if (OnRebornEvent != null) OnRebornEvent((int)pt.reborn_type);
	}

	/// <summary>请求复活，_type 见 LuaEnumHelper.RebornType</summary>
	public void C2S_AskReborn(int _type)
	{
		// The position is captured before sending, so CurPlayerPos holds where the player stood at
		// request time; with no main player the previous value stays.
		if (GameCenter.curMainPlayer != null)
			CurPlayerPos = GameCenter.curMainPlayer.transform.position;
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1470, data = (ulong)_type });
	}

	/// <summary>公会副本中复活</summary>
	public void C2S_GuildDungeonAskReborn()
	{
		// Goes through C2S_AskReborn, so the position is captured here too.
		C2S_AskReborn((int)ERebornType.GUILDREBORN);
	}

	/// <summary>请求当日复活次数</summary>
	public void C2S_GetRebornTimes()
	{
		NetMsgMng.SendMsg(new pt_action_d002() { action = 1471 });
	}
}
