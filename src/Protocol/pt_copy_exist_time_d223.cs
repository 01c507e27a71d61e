/*
 * Derives from Pt, adding one signed time_len field.
 */
namespace st.net.NetBase
{
	public class pt_copy_exist_time_d223 : Pt
	{
		public int time_len;
	}
}
