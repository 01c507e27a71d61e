/*
 * Shows or hides a feature button, sets its tweens to either end, and switches clicks on or off.
 */
using UnityEngine;

/// <summary>
/// 随功能开启显示/隐藏的按钮：OpenState/CloseState 显示或隐藏按钮，StartTween 播放物体上的显隐动画，
/// SetOpenState 决定按钮能否点击（BoxCollider 开关）
/// </summary>
public class CanDisButton : MonoBehaviour
{
	/// <summary>显示按钮</summary>
	public void OpenState()
	{
		gameObject.SetActive(true);
	}

	/// <summary>隐藏按钮</summary>
	public void CloseState()
	{
		gameObject.SetActive(false);
	}

	/// <summary>把物体上的 tween 放到显示（_show）或隐藏的一端；_play 为假时直接到位不播放</summary>
	public void StartTween(bool _show, bool _play)
	{
		foreach (UITweener tw in GetComponents<UITweener>())
		{
			if (_play)
			{
				tw.Play(_show);
			}
			else
			{
				// When not playing, the factor jumps straight to the end, 1 for shown and 0 for
				// hidden, and Sample applies it as a finished tween.
				tw.tweenFactor = _show ? 1f : 0f;
				tw.Sample(tw.tweenFactor, true);
			}
		}
	}

	/// <summary>功能是否已开启：未开启时按钮点不动</summary>
	public void SetOpenState(bool _open)
	{
		BoxCollider col = GetComponent<BoxCollider>();
		// A button without a BoxCollider is left as it is.
		if (col != null) col.enabled = _open;
	}
}
