/*
 * Row type for pt_ret_hero_challenge_e117's entourages, pairing an unsigned hp with an unsigned
 * id.
 */
namespace st.net.NetBase
{
	public class pt_ret_hero_challenge_e117__entourages
	{
		public uint hp;
		public uint id;
	}
}
