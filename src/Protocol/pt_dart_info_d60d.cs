/*
 * Pt subclass with an unsigned cur_task_id and a dart_process list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_dart_info_d60d : Pt
	{
		public uint cur_task_id;
		public List<dart_process> darts = new List<dart_process>();
	}
}
