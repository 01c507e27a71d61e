/*
 * Wraps one achievement's config row together with its progress. The state is worked out from
 * progress against targetNum each time progress is set, and SetState overrides it with
 * reward-claimed. With no config row the target counts as 0, so any progress of 0 or more reads as
 * claimable.
 */
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 单个成就：配置与完成进度
/// </summary>
public class AchieveSingleInfo
{
	public enum State
	{
		FinishCanGetReward = 1,	//完成，可领奖
		None = 2,				//进行中
		FinishGotReward = 3,	//已领奖
	}
	public enum AdvaneceIDType
	{
		NoneAdvanceID = 0,		//没有前置成就
	}

	public AchievementRef achievementRef;
	protected int process;
	protected State curState = State.None;

	public AchieveSingleInfo(int _id)
	{
		achievementRef = ConfigMng.Instance.GetAchievementRef(_id);
	}

	/// <summary>服务端数据：type 为成就ID，num 为进度</summary>
	public AchieveSingleInfo(achieve _data)
	{
		achievementRef = ConfigMng.Instance.GetAchievementRef((int)_data.type);
		UpdateProcess((int)_data.num);
	}

	public AchieveTotalInfo.Type CurType
	{
		get { return achievementRef == null ? AchieveTotalInfo.Type.None : (AchieveTotalInfo.Type)achievementRef.type; }
	}

	public int CurTargetType
	{
		get { return achievementRef == null ? 0 : achievementRef.targetType; }
	}

	public int AdvaneceAchieveTargetID
	{
		get { return achievementRef == null ? (int)AdvaneceIDType.NoneAdvanceID : achievementRef.preAchieve; }
	}

	public State CurState
	{
		get { return curState; }
	}

	public int Process
	{
		get { return process; }
	}

	/// <summary>进度比例，0 到 1</summary>
	public float ProcessRate
	{
		get
		{
			// Any finished state reports full progress, whatever number is stored.
			if (curState != State.None) return 1;
			int target = achievementRef == null ? 0 : achievementRef.targetNum;
			// Example: 3 of a target of 5 gives 0.6, 7 of 5 is clamped to 1, and a target of 0
			// gives 0 instead of dividing by zero.
			return target <= 0 ? 0 : Mathf.Clamp01((float)process / target);
		}
	}

	/// <summary>更新进度：达到目标即可领奖</summary>
	public void UpdateProcess(int _process)
	{
		process = _process;
		int target = achievementRef == null ? 0 : achievementRef.targetNum;
		// Setting progress after SetState puts the state back to None or claimable, so
		// reward-claimed is lost.
		curState = process >= target ? State.FinishCanGetReward : State.None;
	}

	/// <summary>已经领过奖（链上后面的成就已开始，或服务端报全部完成）</summary>
	public void SetState()
	{
		curState = State.FinishGotReward;
	}
}
