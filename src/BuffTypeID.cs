/// <summary>
/// Buff 类型（buff 配置的 buffType）
/// </summary>
public enum BuffTypeID
{
	/// <summary>战场中的价值加成 buff，有它时不再提示使用加 buff 的物品</summary>
	BUFF_ADD_ALMOST_WORTH = 23,
}
