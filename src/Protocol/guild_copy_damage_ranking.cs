/*
 * Two unsigned integers and a name string that starts empty.
 */
namespace st.net.NetBase
{
	public class guild_copy_damage_ranking
	{
		public uint damage_num;
		public uint ranking;
		public string usr_name = string.Empty;
	}
}
