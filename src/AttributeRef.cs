/// <summary>
/// 配置中的取值常量
/// </summary>
public class AttributeRef
{
	/// <summary>物品品质（EquipmentRef.quality）</summary>
	public enum QUALITY
	{
		WHITE = 1,
		GREEN,
		BLUE,
	}
}
