/// <summary>
/// 拳馆提示消息ID
/// </summary>
public static class EB_MSG
{
	/// <summary>
	/// These are plain int constants rather than an enum, so callers pass them straight to int
	/// parameters.
	/// </summary>
	public const int BOXING_CLUB_RESET = 480;	//确定重置拳馆
	public const int MAX_LEVEL = 481;			//已达到最高层
}
