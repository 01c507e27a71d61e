/*
 * Pair of signed integers; pt_climb_tower_data_d252 keeps a list of these as rewards.
 */
namespace st.net.NetBase
{
	public class climb_tower_first_reward
	{
		public int stat;
		public int tower_id;
	}
}
