/*
 * Derives from Pt, adding unsigned start_time and end_time fields.
 */
namespace st.net.NetBase
{
	public class pt_gm_continu_recharge_close_d25d : Pt
	{
		public uint end_time;
		public uint start_time;
	}
}
