/*
 * SetValue clamps its input into 0..1 and sets hpBar at once. Update then moves tweenBar down
 * toward hpBar at speed per second.
 */
using UnityEngine;

/// <summary>
/// 血条：hpBar 立刻显示当前血量，tweenBar 掉血时每秒 speed 的速度跟下来，回血时直接跟上
/// </summary>
public class HpTweenUI : MonoBehaviour
{
	public UIProgressBar hpBar;
	public UIProgressBar tweenBar;
	public float speed = 0.5f;

	public void SetValue(float _value)
	{
		_value = Mathf.Clamp01(_value);
		if (hpBar != null) hpBar.value = _value;
		if (tweenBar != null && tweenBar.value < _value) tweenBar.value = _value;
	}

	void Update()
	{
		if (hpBar != null && tweenBar != null && tweenBar.value > hpBar.value)
			tweenBar.value = Mathf.MoveTowards(tweenBar.value, hpBar.value, speed * Time.deltaTime);
	}
}
