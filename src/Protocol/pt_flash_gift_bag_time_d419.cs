/*
 * Derives from Pt, adding unsigned start_time and end_time fields.
 */
namespace st.net.NetBase
{
	public class pt_flash_gift_bag_time_d419 : Pt
	{
		public uint end_time;
		public uint start_time;
	}
}
