/// <summary>
/// Enum naming three random chest kinds; the values follow declaration order from zero.
/// </summary>
public enum RandomChestType
{
	DiamomdOneSelect,
	DiamondTenSelect,
	Rune,
}
