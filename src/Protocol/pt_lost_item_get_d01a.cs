/*
 * Pt payload of three unsigned fields: lost_id, debris_num and lev.
 */
namespace st.net.NetBase
{
	public class pt_lost_item_get_d01a : Pt
	{
		public uint lost_id;
		public uint debris_num;
		public uint lev;
	}
}
