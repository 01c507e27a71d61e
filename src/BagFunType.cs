/// <summary>
/// Names four bag modes; their values follow declaration order from zero.
/// </summary>
public enum BagFunType
{
	Normal,
	BAG_PACK,
	Recycle,
	Synthesis,
}
