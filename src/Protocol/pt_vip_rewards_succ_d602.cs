/*
 * Protocol class derived from Pt that holds a single unsigned vip_rewards_id.
 */
namespace st.net.NetBase
{
	public class pt_vip_rewards_succ_d602 : Pt
	{
		public uint vip_rewards_id;
	}
}
