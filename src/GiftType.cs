/// <summary>
/// 获得物品后的展示方式（InventoryMng.gifttype）
/// </summary>
public enum GiftType
{
	None = 0,			//不展示
	EffctCommon = 1,	//普通奖励展示
	EffectRewardBox = 2,//宝箱开启展示
}
