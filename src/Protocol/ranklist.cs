/*
 * One leaderboard row with rank, uid, level, class, camp, fighting and two strings defaulting to
 * empty.
 */
namespace st.net.NetBase
{
	public class ranklist
	{
		public uint camp;
		public uint fighting;
		public string guild_name = string.Empty;
		public uint lev;
		public string name = string.Empty;
		public uint prof;
		public uint rank;
		public uint uid;
	}
}
