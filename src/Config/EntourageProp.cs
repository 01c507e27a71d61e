/// <summary>
/// 配置中的一条属性加成：属性与数值（随从、成就、军衔等表共用）
/// </summary>
public class EntourageProp
{
	public ActorPropertyTag tag;
	public int growsValue;
}
