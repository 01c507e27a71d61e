/// <summary>
/// 技能界面各页签在功能开放表中的 tab（IsOpenFun(FunctionType.Skill, tab)）
/// </summary>
public enum SKillOpenFunIndex
{
	SKILL = 1,
	MASTERY = 2,
	VAILLAN = 3,
}
