/*
 * Row type for pt_paragon_level_d147's list, pairing a signed prop_type with an unsigned prop_val.
 */
namespace st.net.NetBase
{
	public class pt_paragon_level_d147__paragon_level
	{
		public int prop_type;
		public uint prop_val;
	}
}
