/// <summary>
/// 阵营官职（服务器的 camp_leader 值）
/// </summary>
public enum CampLeaderTag
{
	NONE = 0,
	CAMP_OFFICE_LEADER = 1, //官衙长
}
