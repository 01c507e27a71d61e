/*
 * Protocol class derived from Pt that wraps a task_list_info list, initialized empty rather than
 * null.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_update_task_d014 : Pt
	{
		public List<task_list_info> tasks = new List<task_list_info>();
	}
}
