/*
 * Derives from Pt, with the same single unsigned tower_id field as pt_climb_tower_fast_d254.
 */
namespace st.net.NetBase
{
	public class pt_climb_tower_first_reward_d255 : Pt
	{
		public uint tower_id;
	}
}
