/// <summary>
/// 铭文成长的一级（InscriptionGrowRef.stepList 的一项）
/// </summary>
public class InscriptionGrowStepRef
{
	public int level;
}
