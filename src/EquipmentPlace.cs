/// <summary>
/// 物品部位常量
/// </summary>
public static class EquipmentPlace
{
	/// <summary>不可穿戴的物品的部位</summary>
	public const EquipSlot NULL = EquipSlot.None;
}
