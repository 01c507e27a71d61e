/*
 * Opens the equipment tooltip window for an item and can release it again.
 */
using UnityEngine;

/// <summary>
/// 物品提示：打开装备/物品提示界面显示指定物品
/// </summary>
public class ToolTipMng
{
	public enum TooltipType
	{
		Equipment,
	}

	/// <summary>
	/// 显示物品提示，三个操作为提示框上按钮对应的操作（None 为不显示）
	/// </summary>
	public static GUIBase ShowEquipmentTooltip(EquipmentInfo _info, ItemActionType _left, ItemActionType _middle, ItemActionType _right, GameObject _target)
	{
		if (_info == null) return null;
		// Opens the window without closing other windows, then looks up the instance and passes
		// the three button actions as one array in left, middle, right order.
		GameCenter.uIMng.GenGUI(GUIType.EQUIPMENTTIP, true);
		EquipmentTooltipWnd wnd = GameCenter.uIMng.GetGui<EquipmentTooltipWnd>();
		if (wnd != null) wnd.Show(_info, new ItemActionType[] { _left, _middle, _right });
		return wnd;
	}

	public static void CloseAllTooltip()
	{
		// Releasing destroys the window, so the next tooltip spawns a fresh one.
		GameCenter.uIMng.ReleaseGUI(GUIType.EQUIPMENTTIP);
	}
}
