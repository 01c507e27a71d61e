/// <summary>
/// 符文操作，值为发给服务器的 action（pt_action_two_int_d012：技能 ID，符文 ID）
/// </summary>
public enum BuySkillAction
{
	BuyRune = 1063,		//解锁符文
	EquipRune = 1064,	//装备符文
}
