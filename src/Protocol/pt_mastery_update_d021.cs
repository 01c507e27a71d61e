/*
 * Pt payload pairing an unsigned mastery_id with an unsigned mastery_lev.
 */
namespace st.net.NetBase
{
	public class pt_mastery_update_d021 : Pt
	{
		public uint mastery_id;
		public uint mastery_lev;
	}
}
