/// <summary>
/// 装备的职业要求（EquipmentInfo.NeedProf 的值，与 PlayerCharConfig 的职业ID一致：3 战士，6 骑士，9 法师）
/// </summary>
public enum EquipmentProfType
{
	NONE = 0,
	WARRIOR = 3,
	SORCERER = 6,
	MEGIC = 9,
}
