/// <summary>
/// 随从状态消息（pt_entourage_succeed_d118）中 success_action 的取值
/// </summary>
public enum entourage_reduce_lead_role
{
	/// <summary>
	/// Values start at 1, so a success_action of 0 matches none of them.
	/// </summary>
	ACT_REPLACE = 1,		//替换当前出战随从
	ACT_DIE_REST = 2,		//死亡休息，success_data 为休息秒数
	ACT_FIGHT_USE_CD = 3,	//战斗中使用的冷却秒数
	ACT_ADD_LEVEL = 4,		//升级，success_data 为新等级
}
