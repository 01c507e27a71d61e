/// <summary>
/// 全局入口：配置管理器
/// </summary>
public static class CosmosEntry
{
	public static ConfigMng ConfigManager
	{
		get { return ConfigMng.Instance; }
	}
}
