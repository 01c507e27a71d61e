/// <summary>
/// 随从专精消耗的一种物品：物品id与数量
/// </summary>
public class HeroMasteryItem
{
	public int itemID;
	public int itemNum;
}
