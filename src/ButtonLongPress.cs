/*
 * Repeats a press callback while a button is held. The press fires at once, then a coroutine waits
 * Delay and fires every Interval until StopPress ends it.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 长按连发：按下时先触发一次，按住 0.5 秒后每 0.1 秒再触发一次，直到 StopPress
/// </summary>
public class ButtonLongPress : MonoBehaviour
{
	const float Delay = 0.5f;
	const float Interval = 0.1f;

	/// <summary>每次触发调用</summary>
	public Action OnPressEvent;
	Coroutine pressing;

	/// <summary>按下：立即触发一次并开始连发</summary>
	public void OnLongPressBtn()
	{
		// Stopping any earlier coroutine first keeps a second press from running two repeat loops
		// at the same time.
		StopPress();
		if (OnPressEvent != null) OnPressEvent();
		pressing = StartCoroutine(Repeat());
	}

	/// <summary>松开：停止连发</summary>
	public void StopPress()
	{
		if (pressing != null) StopCoroutine(pressing);
		pressing = null;
	}

	IEnumerator Repeat()
	{
		yield return new WaitForSeconds(Delay);
		while (true)
		{
			if (OnPressEvent != null) OnPressEvent();
			yield return new WaitForSeconds(Interval);
		}
	}
}
