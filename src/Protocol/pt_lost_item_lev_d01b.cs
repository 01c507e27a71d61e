/*
 * Pt payload with the same three unsigned fields as pt_lost_item_get_d01a: lost_id, debris_num and
 * lev.
 */
namespace st.net.NetBase
{
	public class pt_lost_item_lev_d01b : Pt
	{
		public uint lost_id;
		public uint debris_num;
		public uint lev;
	}
}
