/*
 * Converts server Unix-second timestamps to local DateTime values and display text, and gives the
 * current time as Unix seconds. Every formatter goes through GetUinxTime, so all output uses the
 * device's local time zone.
 */
using System;

/// <summary>
/// 服务端时间戳（Unix 秒）与本地时间、显示文本之间的换算
/// </summary>
public static class TimeStamp
{
	/// <summary>
	/// The epoch is marked as UTC so that ToLocalTime applies the device's offset instead of
	/// treating it as local already.
	/// </summary>
	static readonly DateTime unixStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>Unix 秒 → 本地时间</summary>
	public static DateTime GetUinxTime(int _seconds)
	{
		return unixStart.AddSeconds(_seconds).ToLocalTime();
	}

	/// <summary>当前时刻的 Unix 秒</summary>
	public static int TimeNowToInt()
	{
		// Casting to int drops the fractional part of the elapsed seconds.
		return (int)(DateTime.UtcNow - unixStart).TotalSeconds;
	}

	/// <summary>"2016-05-01 08:30"</summary>
	public static string TimeToString(int _seconds)
	{
		return GetUinxTime(_seconds).ToString("yyyy-MM-dd HH:mm");
	}

	/// <summary>"2016-05-01"</summary>
	public static string TimeToDayString(int _seconds)
	{
		return GetUinxTime(_seconds).ToString("yyyy-MM-dd");
	}

	/// <summary>"2016年5月1日 08:30"</summary>
	public static string TimeToChineseString(int _seconds)
	{
		DateTime t = GetUinxTime(_seconds);
		// Month and day are written without leading zeros, but the time keeps two-digit hours and
		// minutes.
		return t.Year + "年" + t.Month + "月" + t.Day + "日 " + t.ToString("HH:mm");
	}

	/// <summary>某时刻的小时数（0–23）</summary>
	public static int TimeToStringWholeHour(int _seconds)
	{
		return GetUinxTime(_seconds).Hour;
	}

	/// <summary>某时刻的分钟数（0–59）</summary>
	public static int TimeToStringMinute(int _seconds)
	{
		return GetUinxTime(_seconds).Minute;
	}

	/// <summary>
	/// 距某时刻还剩多久："3天"、"5小时"、"12分钟"，已过去为 "0分钟"
	/// </summary>
	public static string DateStringFromNow(int _seconds)
	{
		// Times in the past clamp to 0. Each unit uses integer division: 90000 seconds left gives
		// 1天, 7199 gives 1小时, and 59 gives 0分钟.
		int left = Math.Max(0, _seconds - TimeNowToInt());
		if (left >= 86400) return left / 86400 + "天";
		if (left >= 3600) return left / 3600 + "小时";
		return left / 60 + "分钟";
	}
}
