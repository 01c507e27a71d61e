/*
 * Pt payload with a single signed sort value, zero by default.
 */
namespace st.net.NetBase
{
	public class pt_open_svr_five_day_reward_d24b : Pt
	{
		public int sort;
	}
}
