/// <summary>
/// 特殊物品的配置ID
/// </summary>
public enum ItemType
{
	Diamond = 2,	//钻石
}
