/*
 * Pair of unsigned integers; pt_copy_times_d206 carries a list of them as copys.
 */
namespace st.net.NetBase
{
	public class copy_times
	{
		public uint group_id;
		public uint times;
	}
}
