/*
 * Derives from Pt, adding five unsigned integer fields.
 */
namespace st.net.NetBase
{
	public class pt_archaeology_d130 : Pt
	{
		public uint add_rewards_succeed;
		public uint add_rewards_time;
		public uint archaeology_id;
		public uint archaeology_time;
		public uint refresh_time;
	}
}
