/*
 * Keeps King Square schedule rows built from the config table, plus the two side scores pushed by
 * the server. CreateNew reuses the manager held in GameCenter and re-runs Init. Init clears state,
 * rebuilds the rows and registers the score handler. Score packets update Trip and Alliance and
 * raise OnKingSquareScoreUpdate. The time and level properties read only the first schedule row.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 国王广场争夺战：开放时间段与双方积分
/// </summary>
public class KingSquareMng
{
	public List<KingSquareInfo> kingSquareInfoList = new List<KingSquareInfo>();

	/// <summary>部落积分</summary>
	public int Trip;
	/// <summary>联盟积分</summary>
	public int Alliance;
	public Action OnKingSquareScoreUpdate;

	public static KingSquareMng CreateNew()
	{
		// When a manager already exists, its score handler is unregistered first so the Regist in
		// Init does not add a second one.
		KingSquareMng mng = GameCenter.kingSquareMng;
		if (mng == null)
			mng = new KingSquareMng();
		else
			MsgHander.UnRegist(0xd60c, mng.S2C_GotKingSquareScore);
		mng.Init();
		return mng;
	}

	protected void Init()
	{
		// Scores and rows are reset on every Init, so a reused manager starts at zero until the
		// next score packet.
		kingSquareInfoList.Clear();
		Trip = 0;
		Alliance = 0;
		FDictionary table = ConfigMng.Instance.GetKingSquareRefTable();
		if (table != null)
		{
			foreach (KingSquareRef item in table.Values)
				kingSquareInfoList.Add(new KingSquareInfo(item));
		}
		MsgHander.Regist(0xd60c, S2C_GotKingSquareScore);
	}

	protected void S2C_GotKingSquareScore(Pt _info)
	{
		// Packets of another type are ignored.
		pt_king_square_score_d60c pt = _info as pt_king_square_score_d60c;
		if (pt == null) return;
		Trip = (int)pt.trip;
		Alliance = (int)pt.alliance;
		if (OnKingSquareScoreUpdate != null) OnKingSquareScoreUpdate();
	}

	public void C2S_RequestKingSquareScore()
	{
		NetMsgMng.SendMsg(new pt_action_d002() { action = 1440 });
	}

	/// <summary>
	/// Only the first row is used. With no rows, every property below returns false or 0.
	/// </summary>
	protected KingSquareInfo CurInfo
	{
		get { return kingSquareInfoList.Count > 0 ? kingSquareInfoList[0] : null; }
	}

	/// <summary>正在争夺时间内</summary>
	public bool IsInKingTime
	{
		get { return CurInfo != null && CurInfo.IsInTime; }
	}

	/// <summary>今天还没开始</summary>
	public bool IsKingTimeFront
	{
		get { return CurInfo != null && CurInfo.IsTimeFront; }
	}

	/// <summary>今天已经结束</summary>
	public bool IsKingTimeAfter
	{
		get { return CurInfo != null && CurInfo.IsTimeAfter; }
	}

	/// <summary>主角等级达到开放等级</summary>
	public bool LvIsEnough
	{
		get { return CurInfo != null && GameCenter.mainPlayerMng.MainPlayerInfo.Level >= CurInfo.Level; }
	}

	/// <summary>距离今天开始的秒数</summary>
	public int KingWarOpenSeconds
	{
		// Compares times of day only and clamps at 0. Opening at 20:00 with the clock at 19:30
		// gives 1800, and any time past the opening gives 0.
		get { return CurInfo == null ? 0 : Math.Max(0, (int)(CurInfo.OpenTime.TimeOfDay - CurInfo.CurTime.TimeOfDay).TotalSeconds); }
	}

	/// <summary>距离本次结束的秒数</summary>
	public int KingWarEndSeconds
	{
		get { return CurInfo == null ? 0 : Math.Max(0, (int)(CurInfo.EndTime.TimeOfDay - CurInfo.CurTime.TimeOfDay).TotalSeconds); }
	}

	/// <summary>结束后距离下次开始的秒数</summary>
	public int KingWarOpenNextSeconds
	{
		get { return CurInfo == null ? 0 : CurInfo.UseNextTime; }
	}
}
