/*
 * Derives from Pt, adding one unsigned tower_id field.
 */
namespace st.net.NetBase
{
	public class pt_climb_tower_fast_d254 : Pt
	{
		public uint tower_id;
	}
}
