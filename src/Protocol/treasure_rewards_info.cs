/*
 * Record pairing an unsigned treasure_rewards_type with its treasure_rewards_num.
 */
namespace st.net.NetBase
{
	public class treasure_rewards_info
	{
		public uint treasure_rewards_num;
		public uint treasure_rewards_type;
	}
}
