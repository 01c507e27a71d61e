/*
 * Derives from Pt, adding three unsigned integer fields.
 */
namespace st.net.NetBase
{
	public class pt_camp_task_d135 : Pt
	{
		public uint camp_rewards_state;
		public uint camp_task_loop;
		public uint camp_task_star;
	}
}
