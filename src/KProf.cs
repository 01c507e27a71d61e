/// <summary>
/// 物品职业要求中的“全部职业”
/// </summary>
public enum KProf
{
	ALL = 0,
}
