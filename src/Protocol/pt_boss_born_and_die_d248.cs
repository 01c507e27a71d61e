/*
 * Pt subclass with a signed boss_id and stat, where boss_info uses unsigned ones.
 */
namespace st.net.NetBase
{
	public class pt_boss_born_and_die_d248 : Pt
	{
		public int boss_id;
		public int stat;
	}
}
