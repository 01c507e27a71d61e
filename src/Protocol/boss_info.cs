/*
 * Plain data record pairing an unsigned id with an unsigned status value.
 */
namespace st.net.NetBase
{
	public class boss_info
	{
		public uint boss_id;
		/// <summary>0 为已死亡</summary>
		public uint stat;
	}
}
