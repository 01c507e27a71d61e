/// <summary>
/// 羁绊的一级（FiliationLevelRef.stepList 的一项）
/// </summary>
public class FiliationLevelStepRef
{
	/// <summary>
	/// FiliationLevelRef.InitData keys steps by this value, so a repeated level replaces the
	/// earlier step.
	/// </summary>
	public int level;
	public int upgradeItemType;
	public int itemNum;
	public int requireTargetLevel;
	public int requireTargetStarNum;
}
