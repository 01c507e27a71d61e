/*
 * Plain record of three unsigned integers; pt_doing_exped_task_d24e holds a list of these.
 */
namespace st.net.NetBase
{
	public class expedition_list
	{
		public uint config_id;
		public uint id;
		public uint time;
	}
}
