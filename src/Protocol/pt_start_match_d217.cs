/*
 * Pt payload pairing an unsigned id with a signed sort.
 */
namespace st.net.NetBase
{
	public class pt_start_match_d217 : Pt
	{
		public uint id;
		public int sort;
	}
}
