/// <summary>
/// 随从培养消耗的货币在物品表中的 ID
/// </summary>
public enum EntourageMoneyType
{
	GoldCost = 1,	//金币
}
