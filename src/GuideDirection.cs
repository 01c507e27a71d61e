/// <summary>
/// 新手引导提示相对目标的方向（NewGuideRef.direction）
/// </summary>
public enum GuideDirection
{
	UP = 1,
	DOWN = 2,
	LEFT = 3,
	RIGHT = 4,
}
