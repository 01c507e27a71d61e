/// <summary>
/// 通用奖励请求的 action
/// </summary>
public enum eNetAction
{
	/// <summary>
	/// Each value is an action code, so renumbering one changes the request it names.
	/// </summary>
	C2S_ReceiveReward = 1185,	//领取奖励
	GetLvRewards = 1186,		//领取等级奖励
	GetOnlineLvReward = 1187,	//领取在线奖励
	GetCDKEYReward = 1188,		//兑换激活码
	CheckReward = 1189,			//查询奖励
	InviteFriendReward = 1190,	//邀请好友奖励
}
