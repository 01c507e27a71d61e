/*
 * Pt payload with a single signed area value.
 */
namespace st.net.NetBase
{
	public class pt_ret_war_usr_area_e12b : Pt
	{
		public int area;
	}
}
