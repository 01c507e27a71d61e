/*
 * Holds one buff on an actor. Stack count and duration come from the server, and everything else
 * comes from the skill buff config row found by ID. Each config getter gives zero, empty or false
 * when that row is missing.
 */
using UnityEngine;

/// <summary>
/// 角色身上的一个 Buff：层数与剩余时间来自服务器，其余取自 Buff 配置
/// </summary>
public class BuffInfo
{
	protected int count;
	/// <summary>结束时刻（Time.realtimeSinceStartup），0 为永久</summary>
	protected float endTime;
	protected SkillBuffRef refData;

	/// <param name="_seconds">持续秒数，0 为永久</param>
	public BuffInfo(int _buffID, int _count, int _seconds)
	{
		refData = ConfigMng.Instance.GetSkillBuffRef(_buffID);
		Update(_count, _seconds);
	}

	public void Update(int _count, int _seconds)
	{
		count = _count;
		// The duration becomes an absolute end time on the real-time clock, so nothing has to
		// count down each frame; a duration of zero or less means permanent.
		endTime = _seconds > 0 ? Time.realtimeSinceStartup + _seconds : 0f;
	}

	public int BuffTypeID { get { return refData == null ? 0 : refData.buffType; } }
	public string Name { get { return refData == null ? string.Empty : refData.name; } }
	public string IconName { get { return refData == null ? string.Empty : refData.icon; } }
	public string BuffDes { get { return refData == null ? string.Empty : refData.des; } }
	public bool Positive { get { return refData != null && refData.positive; } }
	public bool ClientShow { get { return refData != null && refData.clientShow; } }
	public int Count { get { return count; } }

	/// <summary>剩余整秒数（向上取整），永久 Buff 为 0</summary>
	public int RestSeconds
	{
		// Rounds up: 2.3 seconds left shows as 3. Once the end time has passed, Max keeps the
		// result at 0 instead of going negative.
		get { return endTime <= 0f ? 0 : Mathf.Max(0, Mathf.CeilToInt(endTime - Time.realtimeSinceStartup)); }
	}
}
