/*
 * Derives from Pt, adding four unsigned integer fields.
 */
namespace st.net.NetBase
{
	public class pt_fortress_task_info_d172 : Pt
	{
		public uint task_id;
		public uint task_loop;
		public uint task_star;
		public uint task_step;
	}
}
