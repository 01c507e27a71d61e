/*
 * Derives from Pt: signed flag_camp and flag_status fields.
 */
namespace st.net.NetBase
{
	public class pt_flag_status_d306 : Pt
	{
		public int flag_camp;
		public int flag_status;
	}
}
