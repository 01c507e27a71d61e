/*
 * Unsigned count and config id pair, with no behavior.
 */
namespace st.net.NetBase
{
	public class pet_coll_info
	{
		public uint coll_num;
		public uint config_id;
	}
}
