/*
 * Record pairing an unsigned id with an unsigned state.
 */
namespace st.net.NetBase
{
	public class reward_state_info
	{
		public uint id;
		public uint state;
	}
}
