/*
 * Eases a UISlider's value toward a clamped target at constant speed over MoveTime; a zero
 * MoveTime, the immediate flag or an unchanged value sets the target at once.
 */
using UnityEngine;

/// <summary>
/// 会滑动的进度条：SetSliderValue 后在 MoveTime 秒内从当前值滑到目标值
/// </summary>
public class UISliderChange : UISlider
{
	/// <summary>滑到目标值所用的秒数</summary>
	public float MoveTime = 0.5f;
	float start;
	float target;
	bool moving = false;

	public void SetSliderValue(float _value)
	{
		SetSliderValue(_value, false);
	}

	/// <summary>_immediately 为真时直接设值不滑动</summary>
	public void SetSliderValue(float _value, bool _immediately)
	{
		start = value;
		target = Mathf.Clamp01(_value);
		moving = !_immediately && MoveTime > 0f && start != target;
		if (!moving) value = target;
	}

	void Update()
	{
		if (!moving) return;
		// Speed is the full distance over MoveTime, e.g. going from 0.2 to 0.8 with MoveTime 0.5
		// moves 1.2 per second.
		value = Mathf.MoveTowards(value, target, Mathf.Abs(target - start) / Mathf.Max(MoveTime, 0.0001f) * Time.deltaTime);
		moving = value != target;
	}
}
