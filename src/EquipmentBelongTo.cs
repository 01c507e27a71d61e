/// <summary>
/// Item origin: EQUIP for server item data, PREVIEW for config-only items.
/// </summary>
public enum EquipmentBelongTo
{
	EQUIP,
	PREVIEW,
}
