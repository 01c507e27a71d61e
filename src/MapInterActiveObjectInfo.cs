/// <summary>
/// 大地图右侧列表中一个可交互物件（NPC、传送点等）的显示数据
/// </summary>
public class MapInterActiveObjectInfo
{
	/// <summary>
	/// This and the two fields below default to empty strings rather than null.
	/// </summary>
	public string iconName = string.Empty;
	public string name = string.Empty;
	public string typeName = string.Empty;
}
