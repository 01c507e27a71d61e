/*
 * Pt payload with one signed cd_time value, zero by default.
 */
namespace st.net.NetBase
{
	public class pt_national_war_call_d239 : Pt
	{
		public int cd_time;
	}
}
