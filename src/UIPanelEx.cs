using UnityEngine;

/// <summary>
/// 项目自己的面板，行为同 UIPanel（裁剪区 baseClipRegion 等）
/// </summary>
public class UIPanelEx : UIPanel
{
}
