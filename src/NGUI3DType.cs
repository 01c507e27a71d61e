/// <summary>
/// An enum with one member, Entourage, whose value is zero.
/// </summary>
public enum NGUI3DType
{
	Entourage,
}
