/*
 * Holds a panel and a widget reference and defines no methods.
 */
using UnityEngine;

/// <summary>
/// 特效的排序：记下它属于哪个面板、要画在哪个控件前面（这里不绘制，只保存）
/// </summary>
public class UISortBehavior : MonoBehaviour
{
	public UIPanel panel;
	public UIWidget widgetInFrontOfMe;
}
