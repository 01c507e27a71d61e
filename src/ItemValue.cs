/// <summary>
/// 物品 ID 与数量（奖励列表的一项）
/// </summary>
public class ItemValue
{
	public int eid;
	public int count;
}
