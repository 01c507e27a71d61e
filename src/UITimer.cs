/*
 * Counts down to a moment on the realtimeSinceStartup clock, rewriting a UILabel only when the
 * whole-second remainder changes and firing onTimeOut once at zero. Both start methods go through
 * Run, which resets the shown value and draws at once; Update then polls each frame until the
 * count ends.
 */
using System;
using UnityEngine;

/// <summary>
/// 倒计时：把剩余时间写进同一物体（或子物体）上的 UILabel，到点调用一次 onTimeOut。
/// 时间以 Time.realtimeSinceStartup 计，与调用方算目标时间用的时钟一致。
/// </summary>
public class UITimer : MonoBehaviour
{
	public enum TimeShowMode
	{
		/// <summary>电子钟：01:02:03，不足一小时为 02:03</summary>
		Electron,
		/// <summary>1天2小时3分4秒，从第一个非零单位写起</summary>
		Chinese,
		/// <summary>26小时3分4秒，最大单位为小时</summary>
		ChineseForHour,
	}

	public TimeShowMode timeShowMode = TimeShowMode.Electron;
	/// <summary>到点时调用，参数为计时器所在物体；赋值会替换之前的回调</summary>
	public Action<GameObject> onTimeOut;

	float targetTime;
	bool running = false;
	/// <summary>
	/// -1 never equals a real remainder, which is at least 0, so the first Show after Run always
	/// writes the label.
	/// </summary>
	int shownSeconds = -1;
	UILabel label;

	/// <summary>倒计时到 realtimeSinceStartup 时钟上的绝对时刻（秒）</summary>
	public void StartTimer(int _targetTime)
	{
		Run(_targetTime);
	}

	/// <summary>倒计时 _seconds 秒</summary>
	public void StartIntervalTimer(int _seconds)
	{
		Run(Time.realtimeSinceStartup + _seconds);
	}

	/// <summary>目标时刻；没有进行中的倒计时为 0</summary>
	public int GetTargetTime()
	{
		return running ? (int)targetTime : 0;
	}

	void Run(float _target)
	{
		targetTime = _target;
		running = true;
		shownSeconds = -1;
		Show(LeftSeconds());
	}

	int LeftSeconds()
	{
		// Rounds up, so 2.1 s left shows 3 and the label reaches 0 only once the target has
		// passed; past targets clamp to 0.
		return Mathf.Max(0, Mathf.CeilToInt(targetTime - Time.realtimeSinceStartup));
	}

	void Update()
	{
		if (!running) return;
		int left = LeftSeconds();
		Show(left);
		if (left > 0) return;
		// The 0 is drawn before the callback, and running is cleared first so onTimeOut can start
		// a new countdown.
		running = false;
		if (onTimeOut != null) onTimeOut(gameObject);
	}

	void Show(int _seconds)
	{
		if (_seconds == shownSeconds) return;
		shownSeconds = _seconds;
		if (label == null) label = GetComponent<UILabel>();
		if (label == null) label = GetComponentInChildren<UILabel>(true);
		if (label != null) label.text = Format(_seconds, timeShowMode);
	}

	static string Format(int _seconds, TimeShowMode _mode)
	{
		// E.g. 90061 s gives 25 h, 1 m and 1 s: Electron shows 25:01:01, Chinese shows 1天1小时1分1秒
		// and ChineseForHour shows 25小时1分1秒.
		int h = _seconds / 3600, m = _seconds / 60 % 60, s = _seconds % 60;
		if (_mode == TimeShowMode.Electron)
			return h > 0 ? string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s) : string.Format("{0:D2}:{1:D2}", m, s);
		int d = _mode == TimeShowMode.Chinese ? h / 24 : 0;
		string text = d > 0 ? d + "天" : "";
		// Once a larger unit is written, smaller ones follow even when zero, so 3600 s reads
		// 1小时0分0秒.
		if (text.Length > 0 || h > 0) text += (h - d * 24) + "小时";
		if (text.Length > 0 || m > 0) text += m + "分";
		return text + s + "秒";
	}
}
