/// <summary>
/// 阵营号（配置与服务器共用的值）
/// </summary>
public enum CampType
{
	Campless = 0,   //无阵营
	TRIPE = 3,      //三号阵营
}
