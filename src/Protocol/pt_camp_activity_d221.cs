/*
 * Derives from Pt: one signed can_get_prize field and nine unsigned integers, with no lists.
 */
namespace st.net.NetBase
{
	public class pt_camp_activity_d221 : Pt
	{
		public int can_get_prize;
		public uint curr_exp;
		public uint honor;
		public uint max_honor;
		public uint need_exp;
		public uint skill_id;
		public uint time_len;
		public uint tribe_score;
		public uint union_score;
		public uint win_camp;
	}
}
