/*
 * Pt payload with one signed recharge_id, which stays zero until it is assigned.
 */
namespace st.net.NetBase
{
	public class pt_recharge_succ_d232 : Pt
	{
		public int recharge_id;
	}
}
