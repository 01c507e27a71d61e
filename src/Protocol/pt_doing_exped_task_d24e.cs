/*
 * Pt subclass carrying an expedition_list collection named datas.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_doing_exped_task_d24e : Pt
	{
		public List<expedition_list> datas = new List<expedition_list>();
	}
}
