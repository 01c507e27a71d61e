/*
 * Pt payload that mixes unsigned camp scores, id and usrscore with signed kill counts, killsort
 * and speed values.
 */
namespace st.net.NetBase
{
	public class pt_ret_war_report_e120 : Pt
	{
		public uint camp2score;
		public uint camp3score;
		public int continuekill;
		public int curcontinuekill;
		public uint id;
		public int killsort;
		public int speed;
		public int usrkill;
		public uint usrscore;
	}
}
