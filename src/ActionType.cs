/// <summary>
/// 动作类型（仅热更新委托签名用到）
/// </summary>
public enum ActionType
{
	NONE,
}
