/*
 * Holds big-map destinations keyed by id and sends teleport requests. CreateNew reuses
 * GameCenter's manager but clears its entries, so AllMapAdd has to run again to fill them and
 * notify UpdateLargeMap.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 大地图：各传送点与传送请求
/// </summary>
public class LargeMapMng
{
	/// <summary>按地点ID（1 起）存放的大地图地点</summary>
	public Dictionary<int, LargeMapInfo> LargeMapDic = new Dictionary<int, LargeMapInfo>();
	public Action UpdateLargeMap;

	public static LargeMapMng CreateNew(MainPlayerMng _mng)
	{
		LargeMapMng mng = GameCenter.largeMapMng == null ? new LargeMapMng() : GameCenter.largeMapMng;
		mng.LargeMapDic.Clear();
		return mng;
	}

	/// <summary>
	/// 从大地图表建立所有地点（已建立的保留），然后通知界面刷新
	/// </summary>
	public void AllMapAdd()
	{
		List<BigMapRef> list = ConfigMng.Instance.GetAllLargeMap();
		for (int i = 0; i < list.Count; i++)
		{
			// Null rows and ids already present are skipped, so repeated calls keep the existing
			// LargeMapInfo objects.
			if (list[i] != null && !LargeMapDic.ContainsKey(list[i].id))
				LargeMapDic[list[i].id] = new LargeMapInfo(list[i]);
		}
		if (UpdateLargeMap != null) UpdateLargeMap();
	}

	/// <summary>传送到大地图上的某个地点</summary>
	public void C2S_AskFlyMapPoint(int _mapID)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003() { action = 1490, data = (ulong)_mapID });
	}
}
