/// <summary>
/// 阵营操作码（pt_action_d002 / pt_action_int_d003 的 action）
/// </summary>
public enum CampAction
{
	JOINCAMP = 26,  //加入阵营，data 为阵营号
	CONGRESS = 28,  //请求议会（官员）名单
	VOTE = 32,      //给候选人投票，data 为玩家 uid
	GETPRIZE = 38,  //领取军衔俸禄
}
