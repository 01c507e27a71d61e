/// <summary>
/// 公会职位（服务器 member_post 的值，也是权限表 Authority 的 id）
/// </summary>
public enum GuildMemPosition
{
	CHAIRMAN = 1,       //会长
	VICECHAIRMAN = 2,   //副会长
	ELDER = 3,          //长老
	MEMBER = 4,         //成员
}
