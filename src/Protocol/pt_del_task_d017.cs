/*
 * Derives from Pt, adding one unsigned taskid field.
 */
namespace st.net.NetBase
{
	public class pt_del_task_d017 : Pt
	{
		public uint taskid;
	}
}
