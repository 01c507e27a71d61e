/*
 * Pt payload with an unsigned id and a signed sort, the same shape as pt_start_match_d217.
 */
namespace st.net.NetBase
{
	public class pt_stop_match_d215 : Pt
	{
		public uint id;
		public int sort;
	}
}
