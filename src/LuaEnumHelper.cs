/// <summary>
/// 与热更脚本共用的枚举
/// </summary>
public static class LuaEnumHelper
{
	/// <summary>
	/// 复活方式（RebornMng.C2S_AskReborn 的参数）
	/// </summary>
	public enum RebornType
	{
		City = 1,			//回城复活
		CurMap = 2,			//本地图复活点复活
		CurBornPoint = 3,	//原地复活
	}
}
