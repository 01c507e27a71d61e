/// <summary>
/// 客户端提示消息ID（ServerMSGRef 表的 id）
/// </summary>
public enum MSG
{
	/// <summary>
	/// Values are ServerMSGRef ids. GetText fills {0} and {1} from the words in order.
	/// </summary>
	MSG_BAGNOT_ENOUGH = 12,             //{0}不足
	MSG_BAG_HAS_BEEN_FULL = 18,         //背包已满
	MSG_MALL_BUY_FULL = 124,            //限购数量已够
	MSG_MALL_ENSURE_REFRESH = 136,      //确定花费{0}钻石刷新
	MSG_MONEY_NOTENOUGH_CHARGE = 137,   //钻石不足，是否前往充值
	MSG_MALL_ALREADY_MAX = 166,         //已达到最大购买数量
	MSG_ARENA_VIP_NOT_ENOUGH = 205,     //vip等级不足
	MSG_ARENA_MILITARY_NOT_ENOUGH = 206,//军阶等级不足
	MSG_MALL_ENSURE_BUY = 469,          //确定花费{0}{1}购买
}
