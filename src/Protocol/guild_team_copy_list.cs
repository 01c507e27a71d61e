/*
 * Pair of unsigned integers, with no behavior of its own.
 */
namespace st.net.NetBase
{
	public class guild_team_copy_list
	{
		public uint scene_id;
		public uint wave_number;
	}
}
