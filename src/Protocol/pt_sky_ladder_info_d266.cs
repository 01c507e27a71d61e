/*
 * Pt payload of eight signed ints: score, max_score, rank, win, lose, total, first_reward and
 * reward_time.
 */
namespace st.net.NetBase
{
	public class pt_sky_ladder_info_d266 : Pt
	{
		public int first_reward;
		public int lose;
		public int max_score;
		public int rank;
		public int reward_time;
		public int score;
		public int total;
		public int win;
	}
}
