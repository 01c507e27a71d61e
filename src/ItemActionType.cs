/// <summary>
/// 物品提示框上按钮的操作（None 为不显示该按钮）
/// </summary>
public enum ItemActionType
{
	None,
	/// <summary>使用（装备类为穿戴）</summary>
	USE,
	/// <summary>出售</summary>
	SELL,
	/// <summary>卸下（身上的装备）</summary>
	TAKEOFF,
}
