/*
 * OpenUI and CloseUI are guarded by IsOpen, so repeated calls do nothing. Opening activates the
 * object before binding events and calling OnOpen. Closing unbinds and calls OnClose before
 * deactivating.
 */
using UnityEngine;

/// <summary>
/// 子界面基类：挂在某个 GUIBase 界面之下，由其 SwitchToSubWnd 打开与关闭
/// </summary>
public class SubWnd : MonoBehaviour
{
	public SubGUIType subType = SubGUIType.NONE;
	public bool IsOpen { get; protected set; }

	public virtual SubWnd OpenUI()
	{
		if (IsOpen) return this;
		gameObject.SetActive(true);
		IsOpen = true;
		HandEvent(true);
		OnOpen();
		return this;
	}

	public virtual SubWnd CloseUI()
	{
		if (!IsOpen) return this;
		IsOpen = false;
		HandEvent(false);
		OnClose();
		// Unity reports a destroyed object as null, so deactivation is skipped if OnClose
		// destroyed it.
		if (this != null) gameObject.SetActive(false);
		return this;
	}

	protected virtual void OnOpen()
	{
	}

	protected virtual void OnClose()
	{
	}

	protected virtual void HandEvent(bool _bind)
	{
	}
}
