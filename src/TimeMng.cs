using System;

/// <summary>
/// 活动时间段的判断
/// </summary>
public class TimeMng
{
	public static TimeMng CreateNew()
	{
		return GameCenter.timeMng == null ? new TimeMng() : GameCenter.timeMng;
	}

	/// <summary>
	/// 只比较一天中的时刻：_cur 在 [_open, _end] 内为0，之前为-1，之后为1
	/// </summary>
	public int JugeMentTimeIsInside(DateTime _open, DateTime _end, DateTime _cur)
	{
		TimeSpan cur = _cur.TimeOfDay;
		if (cur < _open.TimeOfDay) return -1;
		if (cur > _end.TimeOfDay) return 1;
		return 0;
	}
}
