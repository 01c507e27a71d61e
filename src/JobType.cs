/// <summary>
/// 物品列表的排版（每行格数），传给 ItemUIContainer.RefreshItems
/// </summary>
public static class JobType
{
	/// <summary>任务目标奖励：每行 3 格</summary>
	public const int Target = 3;
}
