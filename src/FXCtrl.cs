/*
 * Stores a shadow-visible flag that DoShadowEffect sets and HasShadow reads; nothing is drawn.
 */
using UnityEngine;

/// <summary>
/// 角色特效：只记录影子是否显示（不绘制）
/// </summary>
public class FXCtrl : MonoBehaviour
{
	protected bool hasShadow;

	public bool HasShadow
	{
		get { return hasShadow; }
	}

	public void DoShadowEffect(bool _show)
	{
		hasShadow = _show;
	}
}
