/// <summary>
/// 一项属性及其数值（物品表 attrs 列的一项）
/// </summary>
public class AttributePair
{
	public ActorPropertyTag tag;
	public int value;
}
