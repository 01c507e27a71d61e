/*
 * Record pairing an unsigned id with a signed is_double flag value.
 */
namespace st.net.NetBase
{
	public class recharge_list
	{
		public uint id;
		public int is_double;
	}
}
