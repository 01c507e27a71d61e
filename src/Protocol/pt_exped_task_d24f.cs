/*
 * Pt subclass with two unsigned values and an id_list collection named datas.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_exped_task_d24f : Pt
	{
		public uint count;
		public List<id_list> datas = new List<id_list>();
		public uint reflush_times;
	}
}
