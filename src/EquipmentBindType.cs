/// <summary>
/// Bind kinds; this enum declares no members.
/// </summary>
public enum EquipmentBindType
{

}
