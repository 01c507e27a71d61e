using UnityEngine;

/// <summary>
/// 数字滚动：把同一物体上 UILabel 的数字从 from 滚到 to，文字原有的前缀（如 "[b]"）保留。
/// 与其它 tween 一样，在这里播放即到终值。
/// </summary>
public class TweenerUILabel : UITweener
{
	public int from = 0;
	public int to = 0;
	string prefix = "";

	protected override void OnUpdate(float factor, bool isFinished)
	{
		UILabel label = GetComponent<UILabel>();
		if (label != null) label.text = prefix + Mathf.RoundToInt(Mathf.Lerp(from, to, factor));
	}

	/// <summary>duration 秒内把 go 上的数字从 _from 滚到 _to</summary>
	public static TweenerUILabel Begin(GameObject go, float duration, int _to, int _from = 0)
	{
		TweenerUILabel comp = Begin<TweenerUILabel>(go, duration);
		comp.from = _from;
		comp.to = _to;
		UILabel label = go.GetComponent<UILabel>();
		string text = label != null ? label.text : "";
		comp.prefix = text.EndsWith(_to.ToString()) ? text.Substring(0, text.Length - _to.ToString().Length) : "";
		comp.Play(true);
		return comp;
	}
}
