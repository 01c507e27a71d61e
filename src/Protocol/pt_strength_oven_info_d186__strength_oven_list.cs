/*
 * Row type for pt_strength_oven_info_d186's list, pairing an unsigned oven_id with an unsigned
 * oven_lev.
 */
namespace st.net.NetBase
{
	public class pt_strength_oven_info_d186__strength_oven_list
	{
		public uint oven_id;
		public uint oven_lev;
	}
}
