/*
 * Tracks one activity's state from three inputs: function unlock, player level and the server's
 * participation count. The constructor computes the first state. SetFunIsOpen recomputes the state
 * from all three inputs. UpdataServerData only switches between Process and Opened and never lifts
 * NotOpen, so an unlock takes effect only through SetFunIsOpen or UpdateCurStateAlongLevel.
 */
using System.Collections.Generic;

/// <summary>
/// 日常助手中的一个活动：配置、开放状态与今天已参与的次数
/// </summary>
public class DailyEventHelperInfo
{
	/// <summary>活动所属的分页（ActivitiesRef.type 的取值），None 为没有</summary>
	public enum Type
	{
		None = 0,
	}
	/// <summary>按数值排序：可参与的在前，未开放的在后</summary>
	public enum State
	{
		Process = 0,	//已开放，今天还没参与
		Opened = 1,		//今天已参与
		NotOpen = 2,	//等级或功能未开放
	}
	/// <summary>活动的前往方式（热更脚本接口用）</summary>
	public enum ActionType
	{
	}

	protected ActivitiesRef refData;
	protected int actTimes;
	protected State curState = State.Process;

	public DailyEventHelperInfo(int _id)
	{
		refData = ConfigMng.Instance.GetActivitiesRef(_id);
		SetFunIsOpen();
	}

	public int ID
	{
		get { return refData == null ? 0 : refData.id; }
	}

	public List<int> TypeList
	{
		get { return refData == null ? new List<int>() : refData.type; }
	}

	public int OpenLv
	{
		get { return refData == null ? 0 : refData.openLv; }
	}

	public int Camp
	{
		get { return refData == null ? 0 : refData.camp; }
	}

	/// <summary>今天已参与的次数（服务端下发）</summary>
	public int ActTimes
	{
		get { return actTimes; }
	}

	public State CurState
	{
		get { return curState; }
	}

	/// <summary>主角管理还没建立（登录时创建本类）时按开放处理，由 DailyEventHelperMng 随后按等级修正</summary>
	protected bool FunIsOpen
	{
		// A sysId of 0 means the activity has no function gate.
		get { return refData == null || refData.sysId == 0 || GameCenter.mainPlayerMng == null || GameCenter.mainPlayerMng.IsOpenFun((FunctionType)refData.sysId); }
	}

	protected bool LevelIsEnough
	{
		get { return GameCenter.mainPlayerMng == null || GameCenter.mainPlayerMng.MainPlayerInfo.Level >= OpenLv; }
	}

	public void UpdateCurState(State _state)
	{
		curState = _state;
	}

	/// <summary>等级到了：所属功能也开放时才改成 _state</summary>
	public void UpdateCurStateAlongLevel(State _state)
	{
		// The level and the participation count are not checked here; the caller supplies the
		// state to use.
		curState = FunIsOpen ? _state : State.NotOpen;
	}

	/// <summary>功能开放有变化：重新判断是否开放</summary>
	public void SetFunIsOpen()
	{
		if (!FunIsOpen || !LevelIsEnough)
			curState = State.NotOpen;
		else
			curState = actTimes > 0 ? State.Opened : State.Process;
	}

	/// <summary>服务端下发今天已参与的次数</summary>
	public void UpdataServerData(int _times)
	{
		actTimes = _times;
		// A locked activity stays NotOpen even when the server reports participation.
		if (curState != State.NotOpen)
			curState = actTimes > 0 ? State.Opened : State.Process;
	}
}
