/*
 * Plain record of three unsigned integers with no behavior.
 */
namespace st.net.NetBase
{
	public class gem_list
	{
		public uint gem_exp;
		public uint gem_id;
		public uint gem_lev;
	}
}
