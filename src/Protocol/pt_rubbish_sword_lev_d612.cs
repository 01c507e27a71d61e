/*
 * Pt payload holding one unsigned lev value.
 */
namespace st.net.NetBase
{
	public class pt_rubbish_sword_lev_d612 : Pt
	{
		public uint lev;
	}
}
