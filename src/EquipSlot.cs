/// <summary>
/// 装备部位（物品表 slot 列）。穿戴部位从 1 开始连续编号，界面按 (int)slot - 1 取格子；LOST 表示不可穿戴
/// </summary>
public enum EquipSlot
{
	None = 0,
	weapon = 1,
	head = 2,
	body = 3,
	hand = 4,
	leg = 5,
	foot = 6,
	necklace = 7,
	ring = 8,
	badge = 9,
	LOST = 100,
}
