/*
 * Three unsigned integers; pt_guild_building_list_d11a carries a list of them.
 */
namespace st.net.NetBase
{
	public class guild_building_list
	{
		public uint building_exp;
		public uint building_id;
		public uint building_lev;
	}
}
