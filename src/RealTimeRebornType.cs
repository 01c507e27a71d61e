/// <summary>
/// 副本中的复活方式（RebornMng.C2S_AskReborn 的参数，与 LuaEnumHelper.RebornType 同值）
/// </summary>
public enum RealTimeRebornType
{
	RTRT_AutoReborn = 3,	//花费钻石原地复活
}
