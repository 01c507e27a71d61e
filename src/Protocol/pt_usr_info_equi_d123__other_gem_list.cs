/*
 * Element type pairing an unsigned gem_id with its unsigned gem_lev.
 */
namespace st.net.NetBase
{
	public class pt_usr_info_equi_d123__other_gem_list
	{
		public uint gem_id;
		public uint gem_lev;
	}
}
