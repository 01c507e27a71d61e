/*
 * Protocol class derived from Pt that holds a single unsigned boss_id.
 */
namespace st.net.NetBase
{
	public class pt_wild_boss_fail_d60b : Pt
	{
		public uint boss_id;
	}
}
