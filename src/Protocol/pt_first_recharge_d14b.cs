/*
 * Derives from Pt, adding three signed integer fields.
 */
namespace st.net.NetBase
{
	public class pt_first_recharge_d14b : Pt
	{
		public int recharge_draw_id;
		public int recharge_draw_state;
		public int recharge_time;
	}
}
