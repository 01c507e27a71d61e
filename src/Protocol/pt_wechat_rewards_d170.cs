/*
 * Protocol class derived from Pt holding an unsigned wechat_rewards_state and wechat_rewards_time.
 */
namespace st.net.NetBase
{
	public class pt_wechat_rewards_d170 : Pt
	{
		public uint wechat_rewards_state;
		public uint wechat_rewards_time;
	}
}
