/// <summary>
/// 口令红包状态（服务端 pwd_red_list.state 的取值）
/// </summary>
public enum PasswordRedBagState
{
	/// <summary>已抢完，不能再领</summary>
	NoGet = 0,
	/// <summary>可以领取</summary>
	CanGot = 1,
	/// <summary>已经领过</summary>
	HasGet = 2,
}
