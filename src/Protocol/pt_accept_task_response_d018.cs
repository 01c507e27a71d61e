/*
 * Derives from Pt and carries a task_list_info list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_accept_task_response_d018 : Pt
	{
		public List<task_list_info> tasks = new List<task_list_info>();
	}
}
