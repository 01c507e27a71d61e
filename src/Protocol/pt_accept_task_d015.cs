/*
 * Derives from Pt, adding unsigned taskid and taskstep fields.
 */
namespace st.net.NetBase
{
	public class pt_accept_task_d015 : Pt
	{
		public uint taskid;
		public uint taskstep;
	}
}
