/// <summary>
/// 物品品质（EquipmentInfo.Quality：1 白 2 绿 3 蓝 4 紫 5 橙 6 红）
/// </summary>
public enum ItemQuality
{
	WHITE = 1,
	GRIFFIN_GREEN = 2,
	PURPLE = 4,
	GOLD = 5,
	RED = 6,
}
