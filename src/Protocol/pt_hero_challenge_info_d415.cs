/*
 * Pt payload with two unsigned fields, hero_challenge_difficulty and hero_challenge_wave, both
 * zero by default.
 */
namespace st.net.NetBase
{
	public class pt_hero_challenge_info_d415 : Pt
	{
		public uint hero_challenge_difficulty;
		public uint hero_challenge_wave;
	}
}
