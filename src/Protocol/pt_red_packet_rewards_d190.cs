/*
 * Pt payload holding one unsigned packet_rewards_num.
 */
namespace st.net.NetBase
{
	public class pt_red_packet_rewards_d190 : Pt
	{
		public uint packet_rewards_num;
	}
}
