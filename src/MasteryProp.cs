/// <summary>
/// 专精配置中的一条属性：属性类型与每级增加的数值
/// </summary>
public class MasteryProp
{
	/// <summary>ActorPropertyTag</summary>
	public int propType;
	/// <summary>每级的数值，N 级时为 N 倍</summary>
	public int value;
}
