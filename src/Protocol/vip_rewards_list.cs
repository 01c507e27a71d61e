/*
 * Record holding one unsigned vip_rewards_id.
 */
namespace st.net.NetBase
{
	public class vip_rewards_list
	{
		public uint vip_rewards_id;
	}
}
