/*
 * Pt payload pairing an unsigned rewards_type with an unsigned id, both zero by default.
 */
namespace st.net.NetBase
{
	public class pt_hero_equip_reward_succ_d604 : Pt
	{
		public uint rewards_type;
		public uint id;
	}
}
