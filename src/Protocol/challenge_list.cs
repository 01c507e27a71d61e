/*
 * Five unsigned values and an empty-default name; pt_arena_info_d22a and
 * pt_challenger_reflush_d22b list it.
 */
namespace st.net.NetBase
{
	public class challenge_list
	{
		public uint uid;
		public string name = string.Empty;
		public uint prof;
		public uint lev;
		public uint fight_score;
		public uint rank;
	}
}
