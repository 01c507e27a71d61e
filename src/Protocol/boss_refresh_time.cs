/*
 * Plain data record pairing two unsigned integers, with no behavior of its own.
 */
namespace st.net.NetBase
{
	public class boss_refresh_time
	{
		public uint distribution_id;
		public uint time;
	}
}
