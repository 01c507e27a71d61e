/// <summary>
/// 荣耀之剑一级的一条属性（GlorySword.valList 的一项）
/// </summary>
public class GlorySwordProp
{
	public ActorPropertyTag tag;
	public int baseValue;
}
