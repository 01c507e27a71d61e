/// <summary>
/// 物品使用效果（物品表 action 列）
/// </summary>
public enum EquipActionType
{
	none = 0,
	add_buff = 1,
	add_dress = 2,
}
