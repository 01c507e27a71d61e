/*
 * Plain data record of three unsigned integers with no behavior or defaults.
 */
namespace st.net.NetBase
{
	public class boss_ex_info
	{
		public uint boss_id;
		public uint boss_time;
		public uint stat;
	}
}
