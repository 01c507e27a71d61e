/// <summary>
/// 随从出战状态（服务端 fightType）
/// </summary>
public enum FightType
{
	NONE = 0,
	FIGHTING = 1,
}
