/// <summary>
/// 阵营关系判断用的取值：友好阵营可以使用对方的传送点
/// </summary>
public static class FormationState
{
	public const RelationType FRIENDLY = RelationType.FRIENDLY;
}
