/*
 * Cover-layer window whose open and close set and clear systemSettingMng.IsPowerSaving, so the
 * flag follows the window's lifetime; tapping screenBtn releases it.
 */
using UnityEngine;

/// <summary>
/// 节能界面（主界面的节能按钮打开）：打开期间处于节能模式（SystemSettingMng.IsPowerSaving），点屏幕任意处退出节能并关闭
/// </summary>
public class PowerSavingWnd : GUIBase
{
	/// <summary>
	/// 盖满屏幕的点击区
	/// </summary>
	public GameObject screenBtn;

	void Awake()
	{
		layer = GUIZLayer.COVER;
		UIEventListener.Get(screenBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.POWERSAVING); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		GameCenter.systemSettingMng.IsPowerSaving = true;
	}

	protected override void OnClose()
	{
		base.OnClose();
		// Reset in OnClose, so any way of closing the window also ends power saving.
		GameCenter.systemSettingMng.IsPowerSaving = false;
	}
}
