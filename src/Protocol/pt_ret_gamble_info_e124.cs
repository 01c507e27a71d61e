/*
 * Pt payload with a single signed times counter.
 */
namespace st.net.NetBase
{
	public class pt_ret_gamble_info_e124 : Pt
	{
		public int times;
	}
}
