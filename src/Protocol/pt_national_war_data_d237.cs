/*
 * Pt payload of eight unsigned fields: two camp honor totals, current and maximum hp, def_camp,
 * win_camp, stat and time.
 */
namespace st.net.NetBase
{
	public class pt_national_war_data_d237 : Pt
	{
		public uint camp2_honor;
		public uint camp3_honor;
		public uint curr_hp;
		public uint def_camp;
		public uint max_hp;
		public uint stat;
		public uint time;
		public uint win_camp;
	}
}
