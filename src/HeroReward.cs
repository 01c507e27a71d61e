/// <summary>
/// 英雄远征任务的一项奖励：物品id与数量
/// </summary>
public class HeroReward
{
	public int itemId;
	public int itemNum;
}
