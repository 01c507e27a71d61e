/// <summary>
/// 宠物技能边框颜色
/// </summary>
public enum RimColor
{
	Bule = 1,
	Purple = 2,
	Orange = 3,
}
