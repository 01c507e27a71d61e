/*
 * Pt subclass with two matching sets of name, prof, lev and fighting, one of them prefixed
 * challed_, plus rank fields, diamond and a signed result.
 */
namespace st.net.NetBase
{
	public class pt_arena_result_d22e : Pt
	{
		public uint challed_fighting;
		public uint challed_lev;
		public string challed_name = string.Empty;
		public uint challed_prof;
		public uint curr_rank;
		public uint diamond;
		public uint fighting;
		public uint lev;
		public string name = string.Empty;
		public uint prof;
		public int result;
		public uint to_rank;
		public uint up_rank;
	}
}
