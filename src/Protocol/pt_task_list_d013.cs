/*
 * Pt payload whose tasks field holds task_list_info entries and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_task_list_d013 : Pt
	{
		public List<task_list_info> tasks = new List<task_list_info>();
	}
}
