public enum OpenServiceReward
{
	Cannot,
	HasNotReceive,
	HasReceive,
	/// <summary>
	/// 与 HasNotReceive 同值：管理器的红点与获胜消息用此名，条目显示用 HasNotReceive
	/// </summary>
	NoReceive = HasNotReceive,
}
