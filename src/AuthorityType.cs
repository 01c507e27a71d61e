/// <summary>
/// 商城格子的购买权限类型（StoreCellRef.authorityType）
/// </summary>
public enum AuthorityType
{
	/// <summary>无</summary>
	NO = 0,
	/// <summary>VIP 等级</summary>
	VIP = 1,
	/// <summary>军衔等级</summary>
	MILITARY = 2,
}
