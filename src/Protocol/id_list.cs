/*
 * One-field wrapper; pt_exped_task_d24f and pt_entourage_expedition_reward_d256 hold lists of it.
 */
namespace st.net.NetBase
{
	public class id_list
	{
		public uint id;
	}
}
