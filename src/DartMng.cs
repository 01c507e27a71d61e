/*
 * Keeps one DartInfo per dart config row, updates them from the server's dart info message, and
 * answers queries about counts, NPCs and whether a dart task is running. CreateNew reuses the
 * existing GameCenter instance when there is one and unregisters its handler first, so the handler
 * is not bound twice when Init registers it again. IsDuringDart and JugeActionIsLegal take task
 * state from the task manager rather than from this class's list.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 押镖：各押镖活动的次数，押镖中对其他行为的限制
/// </summary>
public class DartMng
{
	protected List<DartInfo> dartInfoList = new List<DartInfo>();
	protected MainPlayerMng mainPlayerMng;

	/// <summary>当前接取的押镖任务ID</summary>
	public int CurDartTaskID;

	public static DartMng CreateNew(MainPlayerMng _mng)
	{
		DartMng mng = GameCenter.dartMng;
		if (mng == null)
			mng = new DartMng();
		else
			MsgHander.UnRegist(0xd60d, mng.S2C_GotDartInfo);
		mng.Init(_mng);
		return mng;
	}

	protected void Init(MainPlayerMng _mng)
	{
		mainPlayerMng = _mng;
		CurDartTaskID = 0;
		dartInfoList.Clear();
		FDictionary table = ConfigMng.Instance.GetDartRefTable();
		if (table != null)
		{
			foreach (DartRef item in table.Values)
				dartInfoList.Add(new DartInfo(item.id, DartInfo.Type.Protect, DartInfo.State.None));
		}
		MsgHander.Regist(0xd60d, S2C_GotDartInfo);
	}

	protected void S2C_GotDartInfo(Pt _info)
	{
		pt_dart_info_d60d pt = _info as pt_dart_info_d60d;
		if (pt == null) return;
		CurDartTaskID = (int)pt.cur_task_id;
		for (int i = 0; i < pt.darts.Count; i++)
		{
			// Server entries whose id matches no config entry are skipped.
			DartInfo info = dartInfoList.Find(x => x.curDartRef != null && x.curDartRef.id == (int)pt.darts[i].id);
			if (info == null) continue;
			info.UpdataeProcess((int)pt.darts[i].process);
			info.SetState((int)pt.darts[i].state);
		}
	}

	/// <summary>请求押镖数据</summary>
	public void C2S_GetDart()
	{
		NetMsgMng.SendMsg(new pt_action_d002() { action = 1450 });
	}

	/// <summary>正在押镖（押镖任务进行中）</summary>
	public bool IsDuringDart()
	{
		TaskInfo info = GameCenter.taskMng == null ? null : GameCenter.taskMng.GetDartTaskInfo();
		return info != null && info.TaskState == TaskStateType.Process;
	}

	/// <summary>
	/// 押镖中要做别的事：询问是否放弃押镖，确定后放弃并执行 _action，返回 true；
	/// 不在押镖中返回 false，由调用者自己执行
	/// </summary>
	public bool JugeActionIsLegal(Action _action)
	{
		if (!IsDuringDart()) return false;
		GameCenter.messageMng.AddClientMsg(208, delegate
		{
			// On confirm, the abandon request is sent before the caller's action runs; cancel does
			// nothing.
			NetMsgMng.SendMsg(new pt_action_d002() { action = 1451 });
			if (_action != null) _action();
		}, delegate { });
		return true;
	}

	/// <summary>本阵营押镖的已用次数/总次数</summary>
	public string ProcessCampDart
	{
		get
		{
			int camp = mainPlayerMng == null ? 0 : mainPlayerMng.MainPlayerInfo.Camp;
			// Uses the first entry whose camp matches, with camp 0 before Init; the result is
			// empty text when none matches.
			DartInfo info = dartInfoList.Find(x => x.CurCamp == camp);
			return info == null ? string.Empty : info.Times;
		}
	}

	/// <summary>某个押镖任务所属押镖活动的NPC，找不到为0</summary>
	public int SearchDartRefByTaksID(int _taskID)
	{
		for (int i = 0; i < dartInfoList.Count; i++)
		{
			// Walks each activity's truck ids and returns the NPC of the first truck whose task id
			// matches.
			List<int> trucks = dartInfoList[i].curDartRef == null ? null : dartInfoList[i].curDartRef.uesTruckId;
			if (trucks == null) continue;
			for (int j = 0; j < trucks.Count; j++)
			{
				TruckRef truck = ConfigMng.Instance.GetTruckRef(trucks[j]);
				if (truck != null && truck.taskid == _taskID) return dartInfoList[i].NpcID;
			}
		}
		return 0;
	}

	/// <summary>该NPC的押镖活动今天还剩的次数</summary>
	public int SearchDartInfoByNpcID(int _taskID, int _npcID)
	{
		// Returns 0 when no activity uses that NPC.
		DartInfo info = dartInfoList.Find(x => x.NpcID == _npcID);
		return info == null ? 0 : info.RemainCount;
	}
}
