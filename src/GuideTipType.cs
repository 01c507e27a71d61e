/// <summary>
/// 新手引导提示的样式（NewGuideRef.expression）
/// </summary>
public enum GuideTipType
{
	ARROW = 1,
	TEXT = 2,
	ARROWANDTEXT = 3,
	SLIDE = 4,
}
