/*
 * Pt payload with unsigned lost_id and debris_num, plus recover_lev in place of lev.
 */
namespace st.net.NetBase
{
	public class pt_lost_item_recover_d263 : Pt
	{
		public uint lost_id;
		public uint debris_num;
		public uint recover_lev;
	}
}
