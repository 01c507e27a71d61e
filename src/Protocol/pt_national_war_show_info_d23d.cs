/*
 * Pt payload of three signed ints: def_buff_num, hp_rate and time.
 */
namespace st.net.NetBase
{
	public class pt_national_war_show_info_d23d : Pt
	{
		public int def_buff_num;
		public int hp_rate;
		public int time;
	}
}
