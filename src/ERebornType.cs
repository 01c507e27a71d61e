/// <summary>
/// 复活方式中公会副本复活的取值（RebornMng.OnRebornEvent 的参数）
/// </summary>
public enum ERebornType
{
	GUILDREBORN = 4,	//公会副本复活
}
