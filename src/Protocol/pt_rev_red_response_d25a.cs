/*
 * Pt payload of four unsigned fields: uid, diamond, red_num and red_total_num.
 */
namespace st.net.NetBase
{
	public class pt_rev_red_response_d25a : Pt
	{
		public uint uid;
		public uint diamond;
		public uint red_num;
		public uint red_total_num;
	}
}
