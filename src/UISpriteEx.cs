/*
 * Switches a sprite between its own color and a mid-gray that keeps the saved alpha.
 */
using UnityEngine;

/// <summary>
/// 可置灰的精灵：置灰时颜色换成灰色，恢复时还原原来的颜色
/// </summary>
public class UISpriteEx : UISprite
{
	public enum ColorGray
	{
		normal = 0,
		Gray = 1,
		Normal = normal,
		NORAML = normal,
		GRAY = Gray,
	}

	protected ColorGray isGray = ColorGray.normal;
	protected Color normalColor = Color.white;

	public ColorGray IsGray
	{
		get { return isGray; }
		set
		{
			if (isGray == value) return;
			// The color is saved only when entering Gray, so restoring brings back the color from
			// that moment.
			if (value == ColorGray.Gray) normalColor = color;
			isGray = value;
			color = value == ColorGray.Gray ? new Color(0.5f, 0.5f, 0.5f, normalColor.a) : normalColor;
		}
	}
}
