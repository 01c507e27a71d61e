/*
 * Derives from Pt, adding two signed integer fields.
 */
namespace st.net.NetBase
{
	public class pt_flag_count_d305 : Pt
	{
		public int flag_count1;
		public int flag_count2;
	}
}
