/*
 * Derives from Pt, with the same taskid and taskstep fields as pt_accept_task_d015.
 */
namespace st.net.NetBase
{
	public class pt_finish_task_d016 : Pt
	{
		public uint taskid;
		public uint taskstep;
	}
}
