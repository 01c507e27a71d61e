/*
 * Derives from Pt, adding one unsigned recharge_succeed_id field.
 */
namespace st.net.NetBase
{
	public class pt_first_extend_recharge_d151 : Pt
	{
		public uint recharge_succeed_id;
	}
}
