/*
 * Record with war_id, num, timelen and a signed stat.
 */
namespace st.net.NetBase
{
	public class war_info_list
	{
		public uint num;
		public int stat;
		public uint timelen;
		public uint war_id;
	}
}
