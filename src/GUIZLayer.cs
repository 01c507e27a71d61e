/// <summary>
/// 界面所在层级，数值越大越靠前
/// </summary>
public enum GUIZLayer
{
	/// <summary>
	/// Implicit values run 0 to 7, so BASE sits furthest back.
	/// </summary>
	BASE,
	LEVEL1,
	NORMALWINDOW,
	SECONDLEDOUTWINDOW,
	TOPWINDOW,
	TIP,
	GUIGUIDE_WND,
	COVER,
}
