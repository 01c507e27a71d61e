/*
 * Protocol class derived from Pt that holds two signed integers, reward and sort.
 */
namespace st.net.NetBase
{
	public class pt_update_charge_active_e11d : Pt
	{
		public int reward;
		public int sort;
	}
}
